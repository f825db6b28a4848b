namespace TeldeLia.TeldeLia_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember xamlMember = null;
            switch (longMemberName)
            {
                case "Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.XamlControlsResources");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "UseCompactResources", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_0_XamlControlsResources_UseCompactResources;
                    xamlMember.Setter = set_0_XamlControlsResources_UseCompactResources;
                    break;
                case "Microsoft.UI.Xaml.Controls.WebView2.CanGoBack":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CanGoBack", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_1_WebView2_CanGoBack;
                    xamlMember.Setter = set_1_WebView2_CanGoBack;
                    break;
                case "Microsoft.UI.Xaml.Controls.WebView2.CanGoForward":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CanGoForward", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_2_WebView2_CanGoForward;
                    xamlMember.Setter = set_2_WebView2_CanGoForward;
                    break;
                case "Microsoft.UI.Xaml.Controls.WebView2.CoreWebView2":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CoreWebView2", "Microsoft.Web.WebView2.Core.CoreWebView2");
                    xamlMember.Getter = get_3_WebView2_CoreWebView2;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.WebView2.DefaultBackgroundColor":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "DefaultBackgroundColor", "Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_4_WebView2_DefaultBackgroundColor;
                    xamlMember.Setter = set_4_WebView2_DefaultBackgroundColor;
                    break;
                case "Microsoft.UI.Xaml.Controls.WebView2.Source":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Source", "System.Uri");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_5_WebView2_Source;
                    xamlMember.Setter = set_5_WebView2_Source;
                    break;
                case "TeldeLia.Components.Monaco.MonacoDiffEditor.LoadCompleted":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoDiffEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "LoadCompleted", "Boolean");
                    xamlMember.Getter = get_6_MonacoDiffEditor_LoadCompleted;
                    xamlMember.Setter = set_6_MonacoDiffEditor_LoadCompleted;
                    break;
                case "TeldeLia.Components.Monaco.MonacoDiffEditor.UIThreadDispatcher":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoDiffEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "UIThreadDispatcher", "Uno.Extensions.IDispatcher");
                    xamlMember.Getter = get_7_MonacoDiffEditor_UIThreadDispatcher;
                    xamlMember.Setter = set_7_MonacoDiffEditor_UIThreadDispatcher;
                    break;
                case "TeldeLia.Components.Monaco.MonacoDiffEditor.EditorTheme":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoDiffEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorTheme", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_8_MonacoDiffEditor_EditorTheme;
                    xamlMember.Setter = set_8_MonacoDiffEditor_EditorTheme;
                    break;
                case "TeldeLia.Components.Monaco.MonacoDiffEditor.EditorLayout":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoDiffEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorLayout", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_9_MonacoDiffEditor_EditorLayout;
                    xamlMember.Setter = set_9_MonacoDiffEditor_EditorLayout;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.LoadCompleted":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "LoadCompleted", "Boolean");
                    xamlMember.Getter = get_10_MonacoEditor_LoadCompleted;
                    xamlMember.Setter = set_10_MonacoEditor_LoadCompleted;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.CurrentCodeLanguage":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CurrentCodeLanguage", "String");
                    xamlMember.Getter = get_11_MonacoEditor_CurrentCodeLanguage;
                    xamlMember.Setter = set_11_MonacoEditor_CurrentCodeLanguage;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.UIThreadDispatcher":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "UIThreadDispatcher", "Uno.Extensions.IDispatcher");
                    xamlMember.Getter = get_12_MonacoEditor_UIThreadDispatcher;
                    xamlMember.Setter = set_12_MonacoEditor_UIThreadDispatcher;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.EditorContextMenuEnabled":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorContextMenuEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_13_MonacoEditor_EditorContextMenuEnabled;
                    xamlMember.Setter = set_13_MonacoEditor_EditorContextMenuEnabled;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.EditorLanguage":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorLanguage", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_14_MonacoEditor_EditorLanguage;
                    xamlMember.Setter = set_14_MonacoEditor_EditorLanguage;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.EditorContent":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorContent", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_15_MonacoEditor_EditorContent;
                    xamlMember.Setter = set_15_MonacoEditor_EditorContent;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.IsMiniMapVisible":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsMiniMapVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_16_MonacoEditor_IsMiniMapVisible;
                    xamlMember.Setter = set_16_MonacoEditor_IsMiniMapVisible;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.EditorReadOnly":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorReadOnly", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_17_MonacoEditor_EditorReadOnly;
                    xamlMember.Setter = set_17_MonacoEditor_EditorReadOnly;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.EditorReadOnlyMessage":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorReadOnlyMessage", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_18_MonacoEditor_EditorReadOnlyMessage;
                    xamlMember.Setter = set_18_MonacoEditor_EditorReadOnlyMessage;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.IsStickyScrollEnabled":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsStickyScrollEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_19_MonacoEditor_IsStickyScrollEnabled;
                    xamlMember.Setter = set_19_MonacoEditor_IsStickyScrollEnabled;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.EditorTheme":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorTheme", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_20_MonacoEditor_EditorTheme;
                    xamlMember.Setter = set_20_MonacoEditor_EditorTheme;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.EditorFontSize":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorFontSize", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_21_MonacoEditor_EditorFontSize;
                    xamlMember.Setter = set_21_MonacoEditor_EditorFontSize;
                    break;
                case "TeldeLia.Components.Monaco.MonacoEditor.EditorTabSpaces":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorTabSpaces", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_22_MonacoEditor_EditorTabSpaces;
                    xamlMember.Setter = set_22_MonacoEditor_EditorTabSpaces;
                    break;
                case "TeldeLia.Components.Monaco.MonacoManualDiffEditor.LoadCompleted":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoManualDiffEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "LoadCompleted", "Boolean");
                    xamlMember.Getter = get_23_MonacoManualDiffEditor_LoadCompleted;
                    xamlMember.Setter = set_23_MonacoManualDiffEditor_LoadCompleted;
                    break;
                case "TeldeLia.Components.Monaco.MonacoManualDiffEditor.UIThreadDispatcher":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoManualDiffEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "UIThreadDispatcher", "Uno.Extensions.IDispatcher");
                    xamlMember.Getter = get_24_MonacoManualDiffEditor_UIThreadDispatcher;
                    xamlMember.Setter = set_24_MonacoManualDiffEditor_UIThreadDispatcher;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.LoadCompleted":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "LoadCompleted", "Boolean");
                    xamlMember.Getter = get_25_MonacoRequestEditor_LoadCompleted;
                    xamlMember.Setter = set_25_MonacoRequestEditor_LoadCompleted;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.CurrentCodeLanguage":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CurrentCodeLanguage", "String");
                    xamlMember.Getter = get_26_MonacoRequestEditor_CurrentCodeLanguage;
                    xamlMember.Setter = set_26_MonacoRequestEditor_CurrentCodeLanguage;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.UIThreadDispatcher":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "UIThreadDispatcher", "Uno.Extensions.IDispatcher");
                    xamlMember.Getter = get_27_MonacoRequestEditor_UIThreadDispatcher;
                    xamlMember.Setter = set_27_MonacoRequestEditor_UIThreadDispatcher;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.EditorContextMenuEnabled":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorContextMenuEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_28_MonacoRequestEditor_EditorContextMenuEnabled;
                    xamlMember.Setter = set_28_MonacoRequestEditor_EditorContextMenuEnabled;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.EditorLanguage":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorLanguage", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_29_MonacoRequestEditor_EditorLanguage;
                    xamlMember.Setter = set_29_MonacoRequestEditor_EditorLanguage;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.EditorContent":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorContent", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_30_MonacoRequestEditor_EditorContent;
                    xamlMember.Setter = set_30_MonacoRequestEditor_EditorContent;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.IsMiniMapVisible":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsMiniMapVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_31_MonacoRequestEditor_IsMiniMapVisible;
                    xamlMember.Setter = set_31_MonacoRequestEditor_IsMiniMapVisible;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.EditorReadOnly":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorReadOnly", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_32_MonacoRequestEditor_EditorReadOnly;
                    xamlMember.Setter = set_32_MonacoRequestEditor_EditorReadOnly;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.EditorReadOnlyMessage":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorReadOnlyMessage", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_33_MonacoRequestEditor_EditorReadOnlyMessage;
                    xamlMember.Setter = set_33_MonacoRequestEditor_EditorReadOnlyMessage;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.IsStickyScrollEnabled":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsStickyScrollEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_34_MonacoRequestEditor_IsStickyScrollEnabled;
                    xamlMember.Setter = set_34_MonacoRequestEditor_IsStickyScrollEnabled;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.EditorTheme":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorTheme", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_35_MonacoRequestEditor_EditorTheme;
                    xamlMember.Setter = set_35_MonacoRequestEditor_EditorTheme;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.EditorFontSize":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorFontSize", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_36_MonacoRequestEditor_EditorFontSize;
                    xamlMember.Setter = set_36_MonacoRequestEditor_EditorFontSize;
                    break;
                case "TeldeLia.Components.Monaco.MonacoRequestEditor.EditorTabSpaces":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Components.Monaco.MonacoRequestEditor");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EditorTabSpaces", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_37_MonacoRequestEditor_EditorTabSpaces;
                    xamlMember.Setter = set_37_MonacoRequestEditor_EditorTabSpaces;
                    break;
                case "TeldeLia.Presentation.BoolToVisibilityConverter.TrueValue":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.BoolToVisibilityConverter");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "TrueValue", "Microsoft.UI.Xaml.Visibility");
                    xamlMember.Getter = get_38_BoolToVisibilityConverter_TrueValue;
                    xamlMember.Setter = set_38_BoolToVisibilityConverter_TrueValue;
                    break;
                case "TeldeLia.Presentation.BoolToVisibilityConverter.FalseValue":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.BoolToVisibilityConverter");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "FalseValue", "Microsoft.UI.Xaml.Visibility");
                    xamlMember.Getter = get_39_BoolToVisibilityConverter_FalseValue;
                    xamlMember.Setter = set_39_BoolToVisibilityConverter_FalseValue;
                    break;
                case "Uno.Toolkit.UI.LoadingView.LoadingContentTemplate":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.LoadingView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "LoadingContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_40_LoadingView_LoadingContentTemplate;
                    xamlMember.Setter = set_40_LoadingView_LoadingContentTemplate;
                    break;
                case "Uno.Toolkit.UI.ExtendedSplashScreen.Platforms":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.ExtendedSplashScreen");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Platforms", "Uno.Toolkit.UI.SplashScreenPlatform");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_41_ExtendedSplashScreen_Platforms;
                    xamlMember.Setter = set_41_ExtendedSplashScreen_Platforms;
                    break;
                case "Uno.Toolkit.UI.ExtendedSplashScreen.Window":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.ExtendedSplashScreen");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Window", "Microsoft.UI.Xaml.Window");
                    xamlMember.Getter = get_42_ExtendedSplashScreen_Window;
                    xamlMember.Setter = set_42_ExtendedSplashScreen_Window;
                    break;
                case "Uno.Toolkit.UI.ExtendedSplashScreen.SplashIsEnabled":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.ExtendedSplashScreen");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SplashIsEnabled", "Boolean");
                    xamlMember.Getter = get_43_ExtendedSplashScreen_SplashIsEnabled;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Uno.Toolkit.UI.LoadingView.UseTransitions":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.LoadingView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "UseTransitions", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_44_LoadingView_UseTransitions;
                    xamlMember.Setter = set_44_LoadingView_UseTransitions;
                    break;
                case "Uno.Toolkit.UI.LoadingView.Source":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.LoadingView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Source", "Uno.Toolkit.ILoadable");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_45_LoadingView_Source;
                    xamlMember.Setter = set_45_LoadingView_Source;
                    break;
                case "Uno.Toolkit.UI.LoadingView.LoadingContent":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.LoadingView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "LoadingContent", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_46_LoadingView_LoadingContent;
                    xamlMember.Setter = set_46_LoadingView_LoadingContent;
                    break;
                case "Uno.Toolkit.UI.LoadingView.LoadingContentTemplateSelector":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.LoadingView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "LoadingContentTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_47_LoadingView_LoadingContentTemplateSelector;
                    xamlMember.Setter = set_47_LoadingView_LoadingContentTemplateSelector;
                    break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsActive", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_48_ProgressRing_IsActive;
                    xamlMember.Setter = set_48_ProgressRing_IsActive;
                    break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsIndeterminate", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_49_ProgressRing_IsIndeterminate;
                    xamlMember.Setter = set_49_ProgressRing_IsIndeterminate;
                    break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Maximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_50_ProgressRing_Maximum;
                    xamlMember.Setter = set_50_ProgressRing_Maximum;
                    break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Minimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_51_ProgressRing_Minimum;
                    xamlMember.Setter = set_51_ProgressRing_Minimum;
                    break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");
                    xamlMember.Getter = get_52_ProgressRing_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Value":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Value", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_53_ProgressRing_Value;
                    xamlMember.Setter = set_53_ProgressRing_Value;
                    break;
                case "TeldeLia.Presentation.TeldeLiaShell.ContentControl":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.TeldeLiaShell");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ContentControl", "Microsoft.UI.Xaml.Controls.ContentControl");
                    xamlMember.Getter = get_54_TeldeLiaShell_ContentControl;
                    xamlMember.SetIsReadOnly();
                    break;
                case "CommunityToolkit.WinUI.Converters.EmptyObjectToObjectConverter.NotEmptyValue":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Converters.EmptyObjectToObjectConverter");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "NotEmptyValue", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_55_EmptyObjectToObjectConverter_NotEmptyValue;
                    xamlMember.Setter = set_55_EmptyObjectToObjectConverter_NotEmptyValue;
                    break;
                case "CommunityToolkit.WinUI.Converters.EmptyObjectToObjectConverter.EmptyValue":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Converters.EmptyObjectToObjectConverter");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "EmptyValue", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_56_EmptyObjectToObjectConverter_EmptyValue;
                    xamlMember.Setter = set_56_EmptyObjectToObjectConverter_EmptyValue;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.Header":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Header", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_57_SettingsCard_Header;
                    xamlMember.Setter = set_57_SettingsCard_Header;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.Description":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Description", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_58_SettingsCard_Description;
                    xamlMember.Setter = set_58_SettingsCard_Description;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.HeaderIcon":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "HeaderIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_59_SettingsCard_HeaderIcon;
                    xamlMember.Setter = set_59_SettingsCard_HeaderIcon;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ActionIcon":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ActionIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_60_SettingsCard_ActionIcon;
                    xamlMember.Setter = set_60_SettingsCard_ActionIcon;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ActionIconToolTip":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ActionIconToolTip", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_61_SettingsCard_ActionIconToolTip;
                    xamlMember.Setter = set_61_SettingsCard_ActionIconToolTip;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.IsClickEnabled":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsClickEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_62_SettingsCard_IsClickEnabled;
                    xamlMember.Setter = set_62_SettingsCard_IsClickEnabled;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ContentAlignment":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ContentAlignment", "CommunityToolkit.WinUI.Controls.ContentAlignment");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_63_SettingsCard_ContentAlignment;
                    xamlMember.Setter = set_63_SettingsCard_ContentAlignment;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.IsActionIconVisible":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsActionIconVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_64_SettingsCard_IsActionIconVisible;
                    xamlMember.Setter = set_64_SettingsCard_IsActionIconVisible;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.Content":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Content", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_65_SettingsExpander_Content;
                    xamlMember.Setter = set_65_SettingsExpander_Content;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.Header":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Header", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_66_SettingsExpander_Header;
                    xamlMember.Setter = set_66_SettingsExpander_Header;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.Items":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Items", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_67_SettingsExpander_Items;
                    xamlMember.Setter = set_67_SettingsExpander_Items;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemsSource":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_68_SettingsExpander_ItemsSource;
                    xamlMember.Setter = set_68_SettingsExpander_ItemsSource;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemTemplate":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemTemplate", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_69_SettingsExpander_ItemTemplate;
                    xamlMember.Setter = set_69_SettingsExpander_ItemTemplate;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemContainerStyleSelector":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_70_SettingsExpander_ItemContainerStyleSelector;
                    xamlMember.Setter = set_70_SettingsExpander_ItemContainerStyleSelector;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.Description":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Description", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_71_SettingsExpander_Description;
                    xamlMember.Setter = set_71_SettingsExpander_Description;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.HeaderIcon":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "HeaderIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_72_SettingsExpander_HeaderIcon;
                    xamlMember.Setter = set_72_SettingsExpander_HeaderIcon;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemsHeader":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemsHeader", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_73_SettingsExpander_ItemsHeader;
                    xamlMember.Setter = set_73_SettingsExpander_ItemsHeader;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemsFooter":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemsFooter", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_74_SettingsExpander_ItemsFooter;
                    xamlMember.Setter = set_74_SettingsExpander_ItemsFooter;
                    break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.IsExpanded":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsExpanded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_SettingsExpander_IsExpanded;
                    xamlMember.Setter = set_75_SettingsExpander_IsExpanded;
                    break;
                case "CommunityToolkit.WinUI.Controls.ColorPickerButton.SelectedColor":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.ColorPickerButton");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SelectedColor", "Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_76_ColorPickerButton_SelectedColor;
                    xamlMember.Setter = set_76_ColorPickerButton_SelectedColor;
                    break;
                case "CommunityToolkit.WinUI.Controls.ColorPickerButton.ColorPicker":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.ColorPickerButton");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ColorPicker", "CommunityToolkit.WinUI.Controls.ColorPicker");
                    xamlMember.Getter = get_77_ColorPickerButton_ColorPicker;
                    xamlMember.SetIsReadOnly();
                    break;
                case "CommunityToolkit.WinUI.Controls.ColorPickerButton.ColorPickerStyle":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.ColorPickerButton");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ColorPickerStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_78_ColorPickerButton_ColorPickerStyle;
                    xamlMember.Setter = set_78_ColorPickerButton_ColorPickerStyle;
                    break;
                case "CommunityToolkit.WinUI.Controls.ColorPickerButton.FlyoutPresenterStyle":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.ColorPickerButton");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "FlyoutPresenterStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_79_ColorPickerButton_FlyoutPresenterStyle;
                    xamlMember.Setter = set_79_ColorPickerButton_FlyoutPresenterStyle;
                    break;
                case "TeldeLia.Presentation.CreateVersionDialog.Name":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.CreateVersionDialog");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_80_CreateVersionDialog_Name;
                    xamlMember.Setter = set_80_CreateVersionDialog_Name;
                    break;
                case "TeldeLia.Presentation.CreateVersionDialog.Description":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.CreateVersionDialog");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Description", "String");
                    xamlMember.Getter = get_81_CreateVersionDialog_Description;
                    xamlMember.Setter = set_81_CreateVersionDialog_Description;
                    break;
                case "TeldeLia.Presentation.CreateVersionDialog.Result":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.CreateVersionDialog");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Result", "Boolean");
                    xamlMember.Getter = get_82_CreateVersionDialog_Result;
                    xamlMember.SetIsReadOnly();
                    break;
                case "TeldeLia.Presentation.CreateVersionDialog.Snapshots":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.CreateVersionDialog");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Snapshots", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_83_CreateVersionDialog_Snapshots;
                    xamlMember.Setter = set_83_CreateVersionDialog_Snapshots;
                    break;
                case "TeldeLia.Presentation.CreateVersionDialog.SelectedSnapshot":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.CreateVersionDialog");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SelectedSnapshot", "String");
                    xamlMember.Getter = get_84_CreateVersionDialog_SelectedSnapshot;
                    xamlMember.Setter = set_84_CreateVersionDialog_SelectedSnapshot;
                    break;
                case "TeldeLia.Presentation.Dialogs.ViewRecentHistoryDialog.SelectedLog":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.Dialogs.ViewRecentHistoryDialog");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SelectedLog", "TeldeLia.Presentation.Dialogs.ViewRecentHistoryDialog.RecentLogItem");
                    xamlMember.Getter = get_85_ViewRecentHistoryDialog_SelectedLog;
                    xamlMember.Setter = set_85_ViewRecentHistoryDialog_SelectedLog;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.ItemsSource":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_86_TreeView_ItemsSource;
                    xamlMember.Setter = set_86_TreeView_ItemsSource;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.SelectionMode":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SelectionMode", "Microsoft.UI.Xaml.Controls.TreeViewSelectionMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_87_TreeView_SelectionMode;
                    xamlMember.Setter = set_87_TreeView_SelectionMode;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.CanDragItems":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CanDragItems", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_88_TreeView_CanDragItems;
                    xamlMember.Setter = set_88_TreeView_CanDragItems;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.ItemTemplate":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_89_TreeView_ItemTemplate;
                    xamlMember.Setter = set_89_TreeView_ItemTemplate;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.CanReorderItems":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CanReorderItems", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_90_TreeView_CanReorderItems;
                    xamlMember.Setter = set_90_TreeView_CanReorderItems;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.ItemContainerStyle":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_91_TreeView_ItemContainerStyle;
                    xamlMember.Setter = set_91_TreeView_ItemContainerStyle;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.ItemContainerStyleSelector":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_92_TreeView_ItemContainerStyleSelector;
                    xamlMember.Setter = set_92_TreeView_ItemContainerStyleSelector;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.ItemContainerTransitions":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemContainerTransitions", "Microsoft.UI.Xaml.Media.Animation.TransitionCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_93_TreeView_ItemContainerTransitions;
                    xamlMember.Setter = set_93_TreeView_ItemContainerTransitions;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.ItemTemplateSelector":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_94_TreeView_ItemTemplateSelector;
                    xamlMember.Setter = set_94_TreeView_ItemTemplateSelector;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.RootNodes":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "RootNodes", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                    xamlMember.Getter = get_95_TreeView_RootNodes;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                    xamlMember.Getter = get_96_TreeViewNode_Children;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Content", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_97_TreeViewNode_Content;
                    xamlMember.Setter = set_97_TreeViewNode_Content;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Depth", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_98_TreeViewNode_Depth;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "HasChildren", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_99_TreeViewNode_HasChildren;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                    xamlMember.Getter = get_100_TreeViewNode_HasUnrealizedChildren;
                    xamlMember.Setter = set_100_TreeViewNode_HasUnrealizedChildren;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsExpanded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_101_TreeViewNode_IsExpanded;
                    xamlMember.Setter = set_101_TreeViewNode_IsExpanded;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember.Getter = get_102_TreeViewNode_Parent;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.SelectedItem":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SelectedItem", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_103_TreeView_SelectedItem;
                    xamlMember.Setter = set_103_TreeView_SelectedItem;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.SelectedItems":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SelectedItems", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.Getter = get_104_TreeView_SelectedItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.SelectedNode":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SelectedNode", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember.Getter = get_105_TreeView_SelectedNode;
                    xamlMember.Setter = set_105_TreeView_SelectedNode;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeView.SelectedNodes":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeView");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "SelectedNodes", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                    xamlMember.Getter = get_106_TreeView_SelectedNodes;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.ItemsSource":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_107_TreeViewItem_ItemsSource;
                    xamlMember.Setter = set_107_TreeViewItem_ItemsSource;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.IsExpanded":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsExpanded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_108_TreeViewItem_IsExpanded;
                    xamlMember.Setter = set_108_TreeViewItem_IsExpanded;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.CollapsedGlyph":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CollapsedGlyph", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_109_TreeViewItem_CollapsedGlyph;
                    xamlMember.Setter = set_109_TreeViewItem_CollapsedGlyph;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.ExpandedGlyph":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ExpandedGlyph", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_110_TreeViewItem_ExpandedGlyph;
                    xamlMember.Setter = set_110_TreeViewItem_ExpandedGlyph;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.GlyphBrush":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "GlyphBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_111_TreeViewItem_GlyphBrush;
                    xamlMember.Setter = set_111_TreeViewItem_GlyphBrush;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.GlyphOpacity":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "GlyphOpacity", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_112_TreeViewItem_GlyphOpacity;
                    xamlMember.Setter = set_112_TreeViewItem_GlyphOpacity;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.GlyphSize":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "GlyphSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_113_TreeViewItem_GlyphSize;
                    xamlMember.Setter = set_113_TreeViewItem_GlyphSize;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.HasUnrealizedChildren":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_114_TreeViewItem_HasUnrealizedChildren;
                    xamlMember.Setter = set_114_TreeViewItem_HasUnrealizedChildren;
                    break;
                case "Microsoft.UI.Xaml.Controls.TreeViewItem.TreeViewItemTemplateSettings":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "TreeViewItemTemplateSettings", "Microsoft.UI.Xaml.Controls.TreeViewItemTemplateSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_115_TreeViewItem_TreeViewItemTemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Uno.Toolkit.UI.SafeArea.Insets":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.SafeArea");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Insets", "Uno.Toolkit.UI.SafeArea.InsetMask");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_116_SafeArea_Insets;
                    xamlMember.Setter = set_116_SafeArea_Insets;
                    break;
                case "Uno.Toolkit.UI.SafeArea.Mode":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Toolkit.UI.SafeArea");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Mode", "Uno.Toolkit.UI.SafeArea.InsetMode");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_117_SafeArea_Mode;
                    xamlMember.Setter = set_117_SafeArea_Mode;
                    break;
                case "CommunityToolkit.WinUI.Controls.GridSplitter.ResizeDirection":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.GridSplitter");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ResizeDirection", "CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeDirection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_118_GridSplitter_ResizeDirection;
                    xamlMember.Setter = set_118_GridSplitter_ResizeDirection;
                    break;
                case "CommunityToolkit.WinUI.Controls.GridSplitter.ResizeBehavior":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.GridSplitter");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ResizeBehavior", "CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeBehavior");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_119_GridSplitter_ResizeBehavior;
                    xamlMember.Setter = set_119_GridSplitter_ResizeBehavior;
                    break;
                case "CommunityToolkit.WinUI.Controls.GridSplitter.ParentLevel":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.GridSplitter");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ParentLevel", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_120_GridSplitter_ParentLevel;
                    xamlMember.Setter = set_120_GridSplitter_ParentLevel;
                    break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.Cursor":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Cursor", "Microsoft.UI.Input.InputSystemCursorShape");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_121_SizerBase_Cursor;
                    xamlMember.Setter = set_121_SizerBase_Cursor;
                    break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.DragIncrement":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "DragIncrement", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_122_SizerBase_DragIncrement;
                    xamlMember.Setter = set_122_SizerBase_DragIncrement;
                    break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.KeyboardIncrement":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "KeyboardIncrement", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_123_SizerBase_KeyboardIncrement;
                    xamlMember.Setter = set_123_SizerBase_KeyboardIncrement;
                    break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.Orientation":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_124_SizerBase_Orientation;
                    xamlMember.Setter = set_124_SizerBase_Orientation;
                    break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.IsThumbVisible":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsThumbVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_125_SizerBase_IsThumbVisible;
                    xamlMember.Setter = set_125_SizerBase_IsThumbVisible;
                    break;
                case "TeldeLia.Presentation.MainPage.WorkspaceEditHeight":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("TeldeLia.Presentation.MainPage");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "WorkspaceEditHeight", "Microsoft.UI.Xaml.GridLength");
                    xamlMember.Getter = get_126_MainPage_WorkspaceEditHeight;
                    xamlMember.Setter = set_126_MainPage_WorkspaceEditHeight;
                    break;
                case "Microsoft.UI.Xaml.Controls.MenuBar.Items":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Items", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.MenuBarItem>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_127_MenuBar_Items;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.MenuBarItem.Items":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuBarItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Items", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_128_MenuBarItem_Items;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.UI.Xaml.Controls.MenuBarItem.Title":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuBarItem");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_129_MenuBarItem_Title;
                    xamlMember.Setter = set_129_MenuBarItem_Title;
                    break;
                case "Uno.Extensions.Navigation.UI.Region.Attached":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Navigation.UI.Region");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Attached", "Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_130_Region_Attached;
                    xamlMember.Setter = set_130_Region_Attached;
                    break;
                case "Uno.Extensions.Navigation.UI.Region.Navigator":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Navigation.UI.Region");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Navigator", "String");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_131_Region_Navigator;
                    xamlMember.Setter = set_131_Region_Navigator;
                    break;
                case "Uno.Extensions.Navigation.UI.Region.Name":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Navigation.UI.Region");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_132_Region_Name;
                    xamlMember.Setter = set_132_Region_Name;
                    break;
                case "Uno.Extensions.Navigation.UI.Region.Instance":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Navigation.UI.Region");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Instance", "Uno.Extensions.Navigation.Regions.IRegion");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_133_Region_Instance;
                    xamlMember.Setter = set_133_Region_Instance;
                    break;
                case "Uno.Extensions.Navigation.UI.Region.Parent":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Navigation.UI.Region");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Parent", "Microsoft.UI.Xaml.FrameworkElement");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_134_Region_Parent;
                    xamlMember.Setter = set_134_Region_Parent;
                    break;
                case "Uno.Extensions.Navigation.UI.Region.ServiceProvider":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Navigation.UI.Region");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ServiceProvider", "System.IServiceProvider");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_135_Region_ServiceProvider;
                    xamlMember.Setter = set_135_Region_ServiceProvider;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.Content":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Content", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_136_InfoBar_Content;
                    xamlMember.Setter = set_136_InfoBar_Content;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.Title":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_137_InfoBar_Title;
                    xamlMember.Setter = set_137_InfoBar_Title;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.Severity":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Severity", "Microsoft.UI.Xaml.Controls.InfoBarSeverity");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_138_InfoBar_Severity;
                    xamlMember.Setter = set_138_InfoBar_Severity;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.IsOpen":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsOpen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_139_InfoBar_IsOpen;
                    xamlMember.Setter = set_139_InfoBar_IsOpen;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.IsClosable":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsClosable", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_140_InfoBar_IsClosable;
                    xamlMember.Setter = set_140_InfoBar_IsClosable;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.ActionButton":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ActionButton", "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_141_InfoBar_ActionButton;
                    xamlMember.Setter = set_141_InfoBar_ActionButton;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommand":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CloseButtonCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_142_InfoBar_CloseButtonCommand;
                    xamlMember.Setter = set_142_InfoBar_CloseButtonCommand;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommandParameter":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CloseButtonCommandParameter", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_143_InfoBar_CloseButtonCommandParameter;
                    xamlMember.Setter = set_143_InfoBar_CloseButtonCommandParameter;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonStyle":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "CloseButtonStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_144_InfoBar_CloseButtonStyle;
                    xamlMember.Setter = set_144_InfoBar_CloseButtonStyle;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.ContentTemplate":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "ContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_145_InfoBar_ContentTemplate;
                    xamlMember.Setter = set_145_InfoBar_ContentTemplate;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.IconSource":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IconSource", "Microsoft.UI.Xaml.Controls.IconSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_146_InfoBar_IconSource;
                    xamlMember.Setter = set_146_InfoBar_IconSource;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.IsIconVisible":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "IsIconVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_147_InfoBar_IsIconVisible;
                    xamlMember.Setter = set_147_InfoBar_IsIconVisible;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.Message":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Message", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_148_InfoBar_Message;
                    xamlMember.Setter = set_148_InfoBar_Message;
                    break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.TemplateSettings":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_149_InfoBar_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Uno.Extensions.Reactive.UI.FeedViewState.Parent":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Reactive.UI.FeedViewState");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Parent", "Object");
                    xamlMember.Getter = get_150_FeedViewState_Parent;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Uno.Extensions.Reactive.UI.FeedViewState.Data":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Reactive.UI.FeedViewState");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Data", "Object");
                    xamlMember.Getter = get_151_FeedViewState_Data;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Uno.Extensions.Reactive.UI.FeedViewState.Error":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Reactive.UI.FeedViewState");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Error", "System.Exception");
                    xamlMember.Getter = get_152_FeedViewState_Error;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Uno.Extensions.Reactive.UI.FeedViewState.Progress":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Reactive.UI.FeedViewState");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Progress", "Boolean");
                    xamlMember.Getter = get_153_FeedViewState_Progress;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Uno.Extensions.Reactive.UI.FeedViewState.Refresh":

                    _ = (global::TeldeLia.TeldeLia_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Uno.Extensions.Reactive.UI.FeedViewState");
                    xamlMember = new global::TeldeLia.TeldeLia_XamlTypeInfo.XamlMember(this, "Refresh", "Uno.Extensions.Reactive.IAsyncCommand");
                    xamlMember.Getter = get_154_FeedViewState_Refresh;
                    xamlMember.SetIsReadOnly();
                    break;
            }
            return xamlMember;
        }
    }
}
