using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Metadata;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Uno.Toolkit.UI;
using CommunityToolkit.WinUI.Converters;
using CommunityToolkit.WinUI.Controls;
namespace TeldeLia.TeldeLia_XamlTypeInfo
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2409")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal partial class XamlTypeInfoProvider
    {
        private IXamlType CreateXamlType(Int32 typeIndex)
        {
            IXamlType xamlType = null;
            String typeName = _typeNameTable[typeIndex];
            Type userType = _typeTable[typeIndex];

            switch (typeIndex)
            {
            case 0:
                {
                    XamlUserType utXamlControlsResources = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    utXamlControlsResources.Activator = Activate_0_XamlControlsResources;
                    utXamlControlsResources.StaticInitializer = StaticInitializer_0_XamlControlsResources;
                    utXamlControlsResources.DictionaryAdd = MapAdd_0_XamlControlsResources;
                    utXamlControlsResources.AddMemberName("UseCompactResources");
                    xamlType = utXamlControlsResources;
                }
                break;

            case 1:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 2:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 3:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 4:
                {
                    XamlUserType utToolkitResources = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    utToolkitResources.Activator = Activate_4_ToolkitResources;
                    utToolkitResources.StaticInitializer = StaticInitializer_4_ToolkitResources;
                    utToolkitResources.DictionaryAdd = MapAdd_4_ToolkitResources;
                    xamlType = utToolkitResources;
                }
                break;

            case 5:
                {
                    XamlUserType utWebView2 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    utWebView2.Activator = Activate_5_WebView2;
                    utWebView2.StaticInitializer = StaticInitializer_5_WebView2;
                    utWebView2.AddMemberName("CanGoBack");
                    utWebView2.AddMemberName("CanGoForward");
                    utWebView2.AddMemberName("CoreWebView2");
                    utWebView2.AddMemberName("DefaultBackgroundColor");
                    utWebView2.AddMemberName("Source");
                    xamlType = utWebView2;
                }
                break;

            case 6:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 7:
                {
                    XamlUserType utCoreWebView2 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utCoreWebView2.StaticInitializer = StaticInitializer_7_CoreWebView2;
                    utCoreWebView2.SetIsReturnTypeStub();
                    xamlType = utCoreWebView2;
                }
                break;

            case 8:
                {
                    XamlUserType utColor = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    utColor.StaticInitializer = StaticInitializer_8_Color;
                    utColor.SetIsReturnTypeStub();
                    xamlType = utColor;
                }
                break;

            case 9:
                {
                    XamlUserType utValueType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utValueType.StaticInitializer = StaticInitializer_9_ValueType;
                    xamlType = utValueType;
                }
                break;

            case 10:
                {
                    XamlUserType utUri = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utUri.StaticInitializer = StaticInitializer_10_Uri;
                    utUri.SetIsReturnTypeStub();
                    xamlType = utUri;
                }
                break;

            case 11:
                {
                    XamlUserType utMonacoDiffEditor = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utMonacoDiffEditor.Activator = Activate_11_MonacoDiffEditor;
                    utMonacoDiffEditor.StaticInitializer = StaticInitializer_11_MonacoDiffEditor;
                    utMonacoDiffEditor.AddMemberName("LoadCompleted");
                    utMonacoDiffEditor.AddMemberName("UIThreadDispatcher");
                    utMonacoDiffEditor.AddMemberName("EditorTheme");
                    utMonacoDiffEditor.AddMemberName("EditorLayout");
                    utMonacoDiffEditor.SetIsLocalType();
                    xamlType = utMonacoDiffEditor;
                }
                break;

            case 12:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 13:
                {
                    XamlUserType utIDispatcher = new XamlUserType(this, typeName, userType, null);
                    utIDispatcher.StaticInitializer = StaticInitializer_13_IDispatcher;
                    utIDispatcher.SetIsReturnTypeStub();
                    xamlType = utIDispatcher;
                }
                break;

            case 14:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 15:
                {
                    XamlUserType utMonacoEditor = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utMonacoEditor.Activator = Activate_15_MonacoEditor;
                    utMonacoEditor.StaticInitializer = StaticInitializer_15_MonacoEditor;
                    utMonacoEditor.AddMemberName("LoadCompleted");
                    utMonacoEditor.AddMemberName("CurrentCodeLanguage");
                    utMonacoEditor.AddMemberName("UIThreadDispatcher");
                    utMonacoEditor.AddMemberName("EditorContextMenuEnabled");
                    utMonacoEditor.AddMemberName("EditorLanguage");
                    utMonacoEditor.AddMemberName("EditorContent");
                    utMonacoEditor.AddMemberName("IsMiniMapVisible");
                    utMonacoEditor.AddMemberName("EditorReadOnly");
                    utMonacoEditor.AddMemberName("EditorReadOnlyMessage");
                    utMonacoEditor.AddMemberName("IsStickyScrollEnabled");
                    utMonacoEditor.AddMemberName("EditorTheme");
                    utMonacoEditor.AddMemberName("EditorFontSize");
                    utMonacoEditor.AddMemberName("EditorTabSpaces");
                    utMonacoEditor.SetIsLocalType();
                    xamlType = utMonacoEditor;
                }
                break;

            case 16:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 17:
                {
                    XamlUserType utMonacoManualDiffEditor = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utMonacoManualDiffEditor.Activator = Activate_17_MonacoManualDiffEditor;
                    utMonacoManualDiffEditor.StaticInitializer = StaticInitializer_17_MonacoManualDiffEditor;
                    utMonacoManualDiffEditor.AddMemberName("LoadCompleted");
                    utMonacoManualDiffEditor.AddMemberName("UIThreadDispatcher");
                    utMonacoManualDiffEditor.SetIsLocalType();
                    xamlType = utMonacoManualDiffEditor;
                }
                break;

            case 18:
                {
                    XamlUserType utMonacoRequestEditor = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utMonacoRequestEditor.Activator = Activate_18_MonacoRequestEditor;
                    utMonacoRequestEditor.StaticInitializer = StaticInitializer_18_MonacoRequestEditor;
                    utMonacoRequestEditor.AddMemberName("LoadCompleted");
                    utMonacoRequestEditor.AddMemberName("CurrentCodeLanguage");
                    utMonacoRequestEditor.AddMemberName("UIThreadDispatcher");
                    utMonacoRequestEditor.AddMemberName("EditorContextMenuEnabled");
                    utMonacoRequestEditor.AddMemberName("EditorLanguage");
                    utMonacoRequestEditor.AddMemberName("EditorContent");
                    utMonacoRequestEditor.AddMemberName("IsMiniMapVisible");
                    utMonacoRequestEditor.AddMemberName("EditorReadOnly");
                    utMonacoRequestEditor.AddMemberName("EditorReadOnlyMessage");
                    utMonacoRequestEditor.AddMemberName("IsStickyScrollEnabled");
                    utMonacoRequestEditor.AddMemberName("EditorTheme");
                    utMonacoRequestEditor.AddMemberName("EditorFontSize");
                    utMonacoRequestEditor.AddMemberName("EditorTabSpaces");
                    utMonacoRequestEditor.SetIsLocalType();
                    xamlType = utMonacoRequestEditor;
                }
                break;

            case 19:
                {
                    XamlUserType utBoolToVisibilityConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utBoolToVisibilityConverter.Activator = Activate_19_BoolToVisibilityConverter;
                    utBoolToVisibilityConverter.StaticInitializer = StaticInitializer_19_BoolToVisibilityConverter;
                    utBoolToVisibilityConverter.AddMemberName("TrueValue");
                    utBoolToVisibilityConverter.AddMemberName("FalseValue");
                    utBoolToVisibilityConverter.SetIsLocalType();
                    xamlType = utBoolToVisibilityConverter;
                }
                break;

            case 20:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 21:
                {
                    XamlUserType utButtons = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utButtons.Activator = Activate_21_Buttons;
                    utButtons.StaticInitializer = StaticInitializer_21_Buttons;
                    utButtons.SetIsLocalType();
                    xamlType = utButtons;
                }
                break;

            case 22:
                {
                    XamlUserType utExtendedSplashScreen = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Uno.Toolkit.UI.LoadingView"));
                    utExtendedSplashScreen.Activator = Activate_22_ExtendedSplashScreen;
                    utExtendedSplashScreen.StaticInitializer = StaticInitializer_22_ExtendedSplashScreen;
                    utExtendedSplashScreen.AddMemberName("Platforms");
                    utExtendedSplashScreen.AddMemberName("Window");
                    utExtendedSplashScreen.AddMemberName("SplashIsEnabled");
                    xamlType = utExtendedSplashScreen;
                }
                break;

            case 23:
                {
                    XamlUserType utLoadingView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    utLoadingView.Activator = Activate_23_LoadingView;
                    utLoadingView.StaticInitializer = StaticInitializer_23_LoadingView;
                    utLoadingView.AddMemberName("LoadingContentTemplate");
                    utLoadingView.AddMemberName("UseTransitions");
                    utLoadingView.AddMemberName("Source");
                    utLoadingView.AddMemberName("LoadingContent");
                    utLoadingView.AddMemberName("LoadingContentTemplateSelector");
                    xamlType = utLoadingView;
                }
                break;

            case 24:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 25:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 26:
                {
                    XamlUserType utSplashScreenPlatform = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utSplashScreenPlatform.StaticInitializer = StaticInitializer_26_SplashScreenPlatform;
                    utSplashScreenPlatform.AddEnumValue("None", global::Uno.Toolkit.UI.SplashScreenPlatform.None);
                    utSplashScreenPlatform.AddEnumValue("Android", global::Uno.Toolkit.UI.SplashScreenPlatform.Android);
                    utSplashScreenPlatform.AddEnumValue("iOS", global::Uno.Toolkit.UI.SplashScreenPlatform.iOS);
                    utSplashScreenPlatform.AddEnumValue("Windows", global::Uno.Toolkit.UI.SplashScreenPlatform.Windows);
                    utSplashScreenPlatform.AddEnumValue("WebAssembly", global::Uno.Toolkit.UI.SplashScreenPlatform.WebAssembly);
                    utSplashScreenPlatform.AddEnumValue("Skia", global::Uno.Toolkit.UI.SplashScreenPlatform.Skia);
                    utSplashScreenPlatform.AddEnumValue("All", global::Uno.Toolkit.UI.SplashScreenPlatform.All);
                    xamlType = utSplashScreenPlatform;
                }
                break;

            case 27:
                {
                    XamlUserType utEnum = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    utEnum.StaticInitializer = StaticInitializer_27_Enum;
                    xamlType = utEnum;
                }
                break;

            case 28:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 29:
                {
                    XamlUserType utILoadable = new XamlUserType(this, typeName, userType, null);
                    utILoadable.StaticInitializer = StaticInitializer_29_ILoadable;
                    utILoadable.SetIsReturnTypeStub();
                    xamlType = utILoadable;
                }
                break;

            case 30:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 31:
                {
                    XamlUserType utProgressRing = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    utProgressRing.Activator = Activate_31_ProgressRing;
                    utProgressRing.StaticInitializer = StaticInitializer_31_ProgressRing;
                    utProgressRing.AddMemberName("IsActive");
                    utProgressRing.AddMemberName("IsIndeterminate");
                    utProgressRing.AddMemberName("Maximum");
                    utProgressRing.AddMemberName("Minimum");
                    utProgressRing.AddMemberName("TemplateSettings");
                    utProgressRing.AddMemberName("Value");
                    xamlType = utProgressRing;
                }
                break;

            case 32:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 33:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 34:
                {
                    XamlUserType utProgressRingTemplateSettings = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    utProgressRingTemplateSettings.StaticInitializer = StaticInitializer_34_ProgressRingTemplateSettings;
                    utProgressRingTemplateSettings.SetIsReturnTypeStub();
                    xamlType = utProgressRingTemplateSettings;
                }
                break;

            case 35:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 36:
                {
                    XamlUserType utTeldeLiaShell = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utTeldeLiaShell.Activator = Activate_36_TeldeLiaShell;
                    utTeldeLiaShell.StaticInitializer = StaticInitializer_36_TeldeLiaShell;
                    utTeldeLiaShell.AddMemberName("ContentControl");
                    utTeldeLiaShell.SetIsLocalType();
                    xamlType = utTeldeLiaShell;
                }
                break;

            case 37:
                {
                    XamlUserType utCreateNewProjectDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utCreateNewProjectDialog.StaticInitializer = StaticInitializer_37_CreateNewProjectDialog;
                    utCreateNewProjectDialog.SetIsLocalType();
                    xamlType = utCreateNewProjectDialog;
                }
                break;

            case 38:
                {
                    XamlUserType utStringVisibilityConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.Converters.EmptyStringToObjectConverter"));
                    utStringVisibilityConverter.Activator = Activate_38_StringVisibilityConverter;
                    utStringVisibilityConverter.StaticInitializer = StaticInitializer_38_StringVisibilityConverter;
                    xamlType = utStringVisibilityConverter;
                }
                break;

            case 39:
                {
                    XamlUserType utEmptyStringToObjectConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.Converters.EmptyObjectToObjectConverter"));
                    utEmptyStringToObjectConverter.Activator = Activate_39_EmptyStringToObjectConverter;
                    utEmptyStringToObjectConverter.StaticInitializer = StaticInitializer_39_EmptyStringToObjectConverter;
                    xamlType = utEmptyStringToObjectConverter;
                }
                break;

            case 40:
                {
                    XamlUserType utEmptyObjectToObjectConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    utEmptyObjectToObjectConverter.Activator = Activate_40_EmptyObjectToObjectConverter;
                    utEmptyObjectToObjectConverter.StaticInitializer = StaticInitializer_40_EmptyObjectToObjectConverter;
                    utEmptyObjectToObjectConverter.AddMemberName("NotEmptyValue");
                    utEmptyObjectToObjectConverter.AddMemberName("EmptyValue");
                    xamlType = utEmptyObjectToObjectConverter;
                }
                break;

            case 41:
                {
                    XamlUserType utLoginDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    utLoginDialog.Activator = Activate_41_LoginDialog;
                    utLoginDialog.StaticInitializer = StaticInitializer_41_LoginDialog;
                    utLoginDialog.SetIsLocalType();
                    xamlType = utLoginDialog;
                }
                break;

            case 42:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 43:
                {
                    XamlUserType utRestoreVersionDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    utRestoreVersionDialog.Activator = Activate_43_RestoreVersionDialog;
                    utRestoreVersionDialog.StaticInitializer = StaticInitializer_43_RestoreVersionDialog;
                    utRestoreVersionDialog.SetIsLocalType();
                    xamlType = utRestoreVersionDialog;
                }
                break;

            case 44:
                {
                    XamlUserType utSuggestDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    utSuggestDialog.Activator = Activate_44_SuggestDialog;
                    utSuggestDialog.StaticInitializer = StaticInitializer_44_SuggestDialog;
                    utSuggestDialog.SetIsLocalType();
                    xamlType = utSuggestDialog;
                }
                break;

            case 45:
                {
                    XamlUserType utSettingsCard = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ButtonBase"));
                    utSettingsCard.Activator = Activate_45_SettingsCard;
                    utSettingsCard.StaticInitializer = StaticInitializer_45_SettingsCard;
                    utSettingsCard.AddMemberName("Header");
                    utSettingsCard.AddMemberName("Description");
                    utSettingsCard.AddMemberName("HeaderIcon");
                    utSettingsCard.AddMemberName("ActionIcon");
                    utSettingsCard.AddMemberName("ActionIconToolTip");
                    utSettingsCard.AddMemberName("IsClickEnabled");
                    utSettingsCard.AddMemberName("ContentAlignment");
                    utSettingsCard.AddMemberName("IsActionIconVisible");
                    xamlType = utSettingsCard;
                }
                break;

            case 46:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 47:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 48:
                {
                    XamlUserType utContentAlignment = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utContentAlignment.StaticInitializer = StaticInitializer_48_ContentAlignment;
                    utContentAlignment.AddEnumValue("Right", global::CommunityToolkit.WinUI.Controls.ContentAlignment.Right);
                    utContentAlignment.AddEnumValue("Left", global::CommunityToolkit.WinUI.Controls.ContentAlignment.Left);
                    utContentAlignment.AddEnumValue("Vertical", global::CommunityToolkit.WinUI.Controls.ContentAlignment.Vertical);
                    xamlType = utContentAlignment;
                }
                break;

            case 49:
                {
                    XamlUserType utSettingsExpander = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    utSettingsExpander.Activator = Activate_49_SettingsExpander;
                    utSettingsExpander.StaticInitializer = StaticInitializer_49_SettingsExpander;
                    utSettingsExpander.SetContentPropertyName("CommunityToolkit.WinUI.Controls.SettingsExpander.Content");
                    utSettingsExpander.AddMemberName("Content");
                    utSettingsExpander.AddMemberName("Header");
                    utSettingsExpander.AddMemberName("Items");
                    utSettingsExpander.AddMemberName("ItemsSource");
                    utSettingsExpander.AddMemberName("ItemTemplate");
                    utSettingsExpander.AddMemberName("ItemContainerStyleSelector");
                    utSettingsExpander.AddMemberName("Description");
                    utSettingsExpander.AddMemberName("HeaderIcon");
                    utSettingsExpander.AddMemberName("ItemsHeader");
                    utSettingsExpander.AddMemberName("ItemsFooter");
                    utSettingsExpander.AddMemberName("IsExpanded");
                    xamlType = utSettingsExpander;
                }
                break;

            case 50:
                {
                    XamlUserType utIList = new XamlUserType(this, typeName, userType, null);
                    utIList.StaticInitializer = StaticInitializer_50_IList;
                    utIList.CollectionAdd = VectorAdd_50_IList;
                    utIList.SetIsReturnTypeStub();
                    xamlType = utIList;
                }
                break;

            case 51:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 52:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 53:
                {
                    XamlUserType utColorPickerButton = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DropDownButton"));
                    utColorPickerButton.Activator = Activate_53_ColorPickerButton;
                    utColorPickerButton.StaticInitializer = StaticInitializer_53_ColorPickerButton;
                    utColorPickerButton.AddMemberName("SelectedColor");
                    utColorPickerButton.AddMemberName("ColorPicker");
                    utColorPickerButton.AddMemberName("ColorPickerStyle");
                    utColorPickerButton.AddMemberName("FlyoutPresenterStyle");
                    xamlType = utColorPickerButton;
                }
                break;

            case 54:
                {
                    XamlUserType utDropDownButton = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
                    utDropDownButton.Activator = Activate_54_DropDownButton;
                    utDropDownButton.StaticInitializer = StaticInitializer_54_DropDownButton;
                    xamlType = utDropDownButton;
                }
                break;

            case 55:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 56:
                {
                    XamlUserType utColorPicker = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ColorPicker"));
                    utColorPicker.StaticInitializer = StaticInitializer_56_ColorPicker;
                    utColorPicker.SetIsReturnTypeStub();
                    xamlType = utColorPicker;
                }
                break;

            case 57:
                {
                    XamlUserType utColorPicker = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    utColorPicker.Activator = Activate_57_ColorPicker;
                    utColorPicker.StaticInitializer = StaticInitializer_57_ColorPicker;
                    xamlType = utColorPicker;
                }
                break;

            case 58:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 59:
                {
                    XamlUserType utUserSettingsDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    utUserSettingsDialog.Activator = Activate_59_UserSettingsDialog;
                    utUserSettingsDialog.StaticInitializer = StaticInitializer_59_UserSettingsDialog;
                    utUserSettingsDialog.SetIsLocalType();
                    xamlType = utUserSettingsDialog;
                }
                break;

            case 60:
                {
                    XamlUserType utCreateVersionDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    utCreateVersionDialog.StaticInitializer = StaticInitializer_60_CreateVersionDialog;
                    utCreateVersionDialog.AddMemberName("Name");
                    utCreateVersionDialog.AddMemberName("Description");
                    utCreateVersionDialog.AddMemberName("Result");
                    utCreateVersionDialog.AddMemberName("Snapshots");
                    utCreateVersionDialog.AddMemberName("SelectedSnapshot");
                    utCreateVersionDialog.SetIsLocalType();
                    xamlType = utCreateVersionDialog;
                }
                break;

            case 61:
                {
                    XamlUserType utList = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utList.StaticInitializer = StaticInitializer_61_List;
                    utList.CollectionAdd = VectorAdd_61_List;
                    utList.SetIsReturnTypeStub();
                    xamlType = utList;
                }
                break;

            case 62:
                {
                    XamlUserType utViewRecentHistoryDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    utViewRecentHistoryDialog.StaticInitializer = StaticInitializer_62_ViewRecentHistoryDialog;
                    utViewRecentHistoryDialog.AddMemberName("SelectedLog");
                    utViewRecentHistoryDialog.SetIsLocalType();
                    xamlType = utViewRecentHistoryDialog;
                }
                break;

            case 63:
                {
                    XamlUserType utRecentLogItem = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utRecentLogItem.StaticInitializer = StaticInitializer_63_RecentLogItem;
                    utRecentLogItem.SetIsReturnTypeStub();
                    utRecentLogItem.SetIsLocalType();
                    xamlType = utRecentLogItem;
                }
                break;

            case 64:
                {
                    XamlUserType utBoolToHighlightConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utBoolToHighlightConverter.Activator = Activate_64_BoolToHighlightConverter;
                    utBoolToHighlightConverter.StaticInitializer = StaticInitializer_64_BoolToHighlightConverter;
                    utBoolToHighlightConverter.SetIsLocalType();
                    xamlType = utBoolToHighlightConverter;
                }
                break;

            case 65:
                {
                    XamlUserType utFileSizeConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utFileSizeConverter.Activator = Activate_65_FileSizeConverter;
                    utFileSizeConverter.StaticInitializer = StaticInitializer_65_FileSizeConverter;
                    utFileSizeConverter.SetIsLocalType();
                    xamlType = utFileSizeConverter;
                }
                break;

            case 66:
                {
                    XamlUserType utTreeView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    utTreeView.Activator = Activate_66_TreeView;
                    utTreeView.StaticInitializer = StaticInitializer_66_TreeView;
                    utTreeView.AddMemberName("ItemsSource");
                    utTreeView.AddMemberName("SelectionMode");
                    utTreeView.AddMemberName("CanDragItems");
                    utTreeView.AddMemberName("ItemTemplate");
                    utTreeView.AddMemberName("CanReorderItems");
                    utTreeView.AddMemberName("ItemContainerStyle");
                    utTreeView.AddMemberName("ItemContainerStyleSelector");
                    utTreeView.AddMemberName("ItemContainerTransitions");
                    utTreeView.AddMemberName("ItemTemplateSelector");
                    utTreeView.AddMemberName("RootNodes");
                    utTreeView.AddMemberName("SelectedItem");
                    utTreeView.AddMemberName("SelectedItems");
                    utTreeView.AddMemberName("SelectedNode");
                    utTreeView.AddMemberName("SelectedNodes");
                    xamlType = utTreeView;
                }
                break;

            case 67:
                {
                    XamlUserType utTreeViewSelectionMode = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utTreeViewSelectionMode.StaticInitializer = StaticInitializer_67_TreeViewSelectionMode;
                    utTreeViewSelectionMode.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.TreeViewSelectionMode.None);
                    utTreeViewSelectionMode.AddEnumValue("Single", global::Microsoft.UI.Xaml.Controls.TreeViewSelectionMode.Single);
                    utTreeViewSelectionMode.AddEnumValue("Multiple", global::Microsoft.UI.Xaml.Controls.TreeViewSelectionMode.Multiple);
                    xamlType = utTreeViewSelectionMode;
                }
                break;

            case 68:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 69:
                {
                    XamlUserType utIList = new XamlUserType(this, typeName, userType, null);
                    utIList.StaticInitializer = StaticInitializer_69_IList;
                    utIList.CollectionAdd = VectorAdd_69_IList;
                    utIList.SetIsReturnTypeStub();
                    xamlType = utIList;
                }
                break;

            case 70:
                {
                    XamlUserType utTreeViewNode = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    utTreeViewNode.Activator = Activate_70_TreeViewNode;
                    utTreeViewNode.StaticInitializer = StaticInitializer_70_TreeViewNode;
                    utTreeViewNode.AddMemberName("Children");
                    utTreeViewNode.AddMemberName("Content");
                    utTreeViewNode.AddMemberName("Depth");
                    utTreeViewNode.AddMemberName("HasChildren");
                    utTreeViewNode.AddMemberName("HasUnrealizedChildren");
                    utTreeViewNode.AddMemberName("IsExpanded");
                    utTreeViewNode.AddMemberName("Parent");
                    utTreeViewNode.SetIsBindable();
                    xamlType = utTreeViewNode;
                }
                break;

            case 71:
                {
                    XamlUserType utTreeViewItem = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewItem"));
                    utTreeViewItem.Activator = Activate_71_TreeViewItem;
                    utTreeViewItem.StaticInitializer = StaticInitializer_71_TreeViewItem;
                    utTreeViewItem.AddMemberName("ItemsSource");
                    utTreeViewItem.AddMemberName("IsExpanded");
                    utTreeViewItem.AddMemberName("CollapsedGlyph");
                    utTreeViewItem.AddMemberName("ExpandedGlyph");
                    utTreeViewItem.AddMemberName("GlyphBrush");
                    utTreeViewItem.AddMemberName("GlyphOpacity");
                    utTreeViewItem.AddMemberName("GlyphSize");
                    utTreeViewItem.AddMemberName("HasUnrealizedChildren");
                    utTreeViewItem.AddMemberName("TreeViewItemTemplateSettings");
                    xamlType = utTreeViewItem;
                }
                break;

            case 72:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 73:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 74:
                {
                    XamlUserType utTreeViewItemTemplateSettings = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    utTreeViewItemTemplateSettings.StaticInitializer = StaticInitializer_74_TreeViewItemTemplateSettings;
                    utTreeViewItemTemplateSettings.SetIsReturnTypeStub();
                    xamlType = utTreeViewItemTemplateSettings;
                }
                break;

            case 75:
                {
                    XamlUserType utLeftSide = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utLeftSide.Activator = Activate_75_LeftSide;
                    utLeftSide.StaticInitializer = StaticInitializer_75_LeftSide;
                    utLeftSide.SetIsLocalType();
                    xamlType = utLeftSide;
                }
                break;

            case 76:
                {
                    XamlUserType utStatusbar = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utStatusbar.Activator = Activate_76_Statusbar;
                    utStatusbar.StaticInitializer = StaticInitializer_76_Statusbar;
                    utStatusbar.SetIsLocalType();
                    xamlType = utStatusbar;
                }
                break;

            case 77:
                {
                    XamlUserType utSafeArea = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    utSafeArea.Activator = Activate_77_SafeArea;
                    utSafeArea.StaticInitializer = StaticInitializer_77_SafeArea;
                    utSafeArea.AddMemberName("Insets");
                    utSafeArea.AddMemberName("Mode");
                    xamlType = utSafeArea;
                }
                break;

            case 78:
                {
                    XamlUserType utInsetMask = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utInsetMask.StaticInitializer = StaticInitializer_78_InsetMask;
                    utInsetMask.AddEnumValue("None", global::Uno.Toolkit.UI.SafeArea.InsetMask.None);
                    utInsetMask.AddEnumValue("Top", global::Uno.Toolkit.UI.SafeArea.InsetMask.Top);
                    utInsetMask.AddEnumValue("Bottom", global::Uno.Toolkit.UI.SafeArea.InsetMask.Bottom);
                    utInsetMask.AddEnumValue("Left", global::Uno.Toolkit.UI.SafeArea.InsetMask.Left);
                    utInsetMask.AddEnumValue("Right", global::Uno.Toolkit.UI.SafeArea.InsetMask.Right);
                    utInsetMask.AddEnumValue("VisibleBounds", global::Uno.Toolkit.UI.SafeArea.InsetMask.VisibleBounds);
                    utInsetMask.AddEnumValue("SoftInput", global::Uno.Toolkit.UI.SafeArea.InsetMask.SoftInput);
                    utInsetMask.AddEnumValue("All", global::Uno.Toolkit.UI.SafeArea.InsetMask.All);
                    xamlType = utInsetMask;
                }
                break;

            case 79:
                {
                    XamlUserType utInsetMode = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utInsetMode.StaticInitializer = StaticInitializer_79_InsetMode;
                    utInsetMode.AddEnumValue("Padding", global::Uno.Toolkit.UI.SafeArea.InsetMode.Padding);
                    utInsetMode.AddEnumValue("Margin", global::Uno.Toolkit.UI.SafeArea.InsetMode.Margin);
                    xamlType = utInsetMode;
                }
                break;

            case 80:
                {
                    XamlUserType utGridSplitter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase"));
                    utGridSplitter.Activator = Activate_80_GridSplitter;
                    utGridSplitter.StaticInitializer = StaticInitializer_80_GridSplitter;
                    utGridSplitter.AddMemberName("ResizeDirection");
                    utGridSplitter.AddMemberName("ResizeBehavior");
                    utGridSplitter.AddMemberName("ParentLevel");
                    xamlType = utGridSplitter;
                }
                break;

            case 81:
                {
                    XamlUserType utSizerBase = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    utSizerBase.StaticInitializer = StaticInitializer_81_SizerBase;
                    utSizerBase.AddMemberName("Cursor");
                    utSizerBase.AddMemberName("DragIncrement");
                    utSizerBase.AddMemberName("KeyboardIncrement");
                    utSizerBase.AddMemberName("Orientation");
                    utSizerBase.AddMemberName("IsThumbVisible");
                    xamlType = utSizerBase;
                }
                break;

            case 82:
                {
                    XamlUserType utGridResizeDirection = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utGridResizeDirection.StaticInitializer = StaticInitializer_82_GridResizeDirection;
                    utGridResizeDirection.AddEnumValue("Auto", global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeDirection.Auto);
                    utGridResizeDirection.AddEnumValue("Columns", global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeDirection.Columns);
                    utGridResizeDirection.AddEnumValue("Rows", global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeDirection.Rows);
                    xamlType = utGridResizeDirection;
                }
                break;

            case 83:
                {
                    XamlUserType utGridResizeBehavior = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utGridResizeBehavior.StaticInitializer = StaticInitializer_83_GridResizeBehavior;
                    utGridResizeBehavior.AddEnumValue("BasedOnAlignment", global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeBehavior.BasedOnAlignment);
                    utGridResizeBehavior.AddEnumValue("CurrentAndNext", global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeBehavior.CurrentAndNext);
                    utGridResizeBehavior.AddEnumValue("PreviousAndCurrent", global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeBehavior.PreviousAndCurrent);
                    utGridResizeBehavior.AddEnumValue("PreviousAndNext", global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeBehavior.PreviousAndNext);
                    xamlType = utGridResizeBehavior;
                }
                break;

            case 84:
                {
                    XamlUserType utInputSystemCursorShape = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utInputSystemCursorShape.StaticInitializer = StaticInitializer_84_InputSystemCursorShape;
                    utInputSystemCursorShape.AddEnumValue("Arrow", global::Microsoft.UI.Input.InputSystemCursorShape.Arrow);
                    utInputSystemCursorShape.AddEnumValue("Cross", global::Microsoft.UI.Input.InputSystemCursorShape.Cross);
                    utInputSystemCursorShape.AddEnumValue("Hand", global::Microsoft.UI.Input.InputSystemCursorShape.Hand);
                    utInputSystemCursorShape.AddEnumValue("Help", global::Microsoft.UI.Input.InputSystemCursorShape.Help);
                    utInputSystemCursorShape.AddEnumValue("IBeam", global::Microsoft.UI.Input.InputSystemCursorShape.IBeam);
                    utInputSystemCursorShape.AddEnumValue("SizeAll", global::Microsoft.UI.Input.InputSystemCursorShape.SizeAll);
                    utInputSystemCursorShape.AddEnumValue("SizeNortheastSouthwest", global::Microsoft.UI.Input.InputSystemCursorShape.SizeNortheastSouthwest);
                    utInputSystemCursorShape.AddEnumValue("SizeNorthSouth", global::Microsoft.UI.Input.InputSystemCursorShape.SizeNorthSouth);
                    utInputSystemCursorShape.AddEnumValue("SizeNorthwestSoutheast", global::Microsoft.UI.Input.InputSystemCursorShape.SizeNorthwestSoutheast);
                    utInputSystemCursorShape.AddEnumValue("SizeWestEast", global::Microsoft.UI.Input.InputSystemCursorShape.SizeWestEast);
                    utInputSystemCursorShape.AddEnumValue("UniversalNo", global::Microsoft.UI.Input.InputSystemCursorShape.UniversalNo);
                    utInputSystemCursorShape.AddEnumValue("UpArrow", global::Microsoft.UI.Input.InputSystemCursorShape.UpArrow);
                    utInputSystemCursorShape.AddEnumValue("Wait", global::Microsoft.UI.Input.InputSystemCursorShape.Wait);
                    utInputSystemCursorShape.AddEnumValue("Pin", global::Microsoft.UI.Input.InputSystemCursorShape.Pin);
                    utInputSystemCursorShape.AddEnumValue("Person", global::Microsoft.UI.Input.InputSystemCursorShape.Person);
                    utInputSystemCursorShape.AddEnumValue("AppStarting", global::Microsoft.UI.Input.InputSystemCursorShape.AppStarting);
                    xamlType = utInputSystemCursorShape;
                }
                break;

            case 85:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 86:
                {
                    XamlUserType utRightSide = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utRightSide.Activator = Activate_86_RightSide;
                    utRightSide.StaticInitializer = StaticInitializer_86_RightSide;
                    utRightSide.SetIsLocalType();
                    xamlType = utRightSide;
                }
                break;

            case 87:
                {
                    XamlUserType utMenu = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    utMenu.Activator = Activate_87_Menu;
                    utMenu.StaticInitializer = StaticInitializer_87_Menu;
                    utMenu.SetIsLocalType();
                    xamlType = utMenu;
                }
                break;

            case 88:
                {
                    XamlUserType utMainPage = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    utMainPage.Activator = Activate_88_MainPage;
                    utMainPage.StaticInitializer = StaticInitializer_88_MainPage;
                    utMainPage.AddMemberName("WorkspaceEditHeight");
                    utMainPage.SetIsLocalType();
                    xamlType = utMainPage;
                }
                break;

            case 89:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 90:
                {
                    XamlUserType utGridLength = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    utGridLength.StaticInitializer = StaticInitializer_90_GridLength;
                    utGridLength.SetIsReturnTypeStub();
                    xamlType = utGridLength;
                }
                break;

            case 91:
                {
                    XamlUserType utMenuBar = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    utMenuBar.Activator = Activate_91_MenuBar;
                    utMenuBar.StaticInitializer = StaticInitializer_91_MenuBar;
                    utMenuBar.SetContentPropertyName("Microsoft.UI.Xaml.Controls.MenuBar.Items");
                    utMenuBar.AddMemberName("Items");
                    xamlType = utMenuBar;
                }
                break;

            case 92:
                {
                    XamlUserType utIList = new XamlUserType(this, typeName, userType, null);
                    utIList.StaticInitializer = StaticInitializer_92_IList;
                    utIList.CollectionAdd = VectorAdd_92_IList;
                    utIList.SetIsReturnTypeStub();
                    xamlType = utIList;
                }
                break;

            case 93:
                {
                    XamlUserType utMenuBarItem = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    utMenuBarItem.Activator = Activate_93_MenuBarItem;
                    utMenuBarItem.StaticInitializer = StaticInitializer_93_MenuBarItem;
                    utMenuBarItem.SetContentPropertyName("Microsoft.UI.Xaml.Controls.MenuBarItem.Items");
                    utMenuBarItem.AddMemberName("Items");
                    utMenuBarItem.AddMemberName("Title");
                    xamlType = utMenuBarItem;
                }
                break;

            case 94:
                {
                    XamlUserType utIList = new XamlUserType(this, typeName, userType, null);
                    utIList.StaticInitializer = StaticInitializer_94_IList;
                    utIList.CollectionAdd = VectorAdd_94_IList;
                    utIList.SetIsReturnTypeStub();
                    xamlType = utIList;
                }
                break;

            case 95:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 96:
                {
                    XamlUserType utRegion = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utRegion.StaticInitializer = StaticInitializer_96_Region;
                    utRegion.AddMemberName("Attached");
                    utRegion.AddMemberName("Navigator");
                    utRegion.AddMemberName("Name");
                    utRegion.AddMemberName("Instance");
                    utRegion.AddMemberName("Parent");
                    utRegion.AddMemberName("ServiceProvider");
                    xamlType = utRegion;
                }
                break;

            case 97:
                {
                    XamlUserType utIRegion = new XamlUserType(this, typeName, userType, null);
                    utIRegion.StaticInitializer = StaticInitializer_97_IRegion;
                    utIRegion.SetIsReturnTypeStub();
                    xamlType = utIRegion;
                }
                break;

            case 98:
                {
                    XamlUserType utIServiceProvider = new XamlUserType(this, typeName, userType, null);
                    utIServiceProvider.StaticInitializer = StaticInitializer_98_IServiceProvider;
                    utIServiceProvider.SetIsReturnTypeStub();
                    xamlType = utIServiceProvider;
                }
                break;

            case 99:
                {
                    XamlUserType utInfoBar = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    utInfoBar.Activator = Activate_99_InfoBar;
                    utInfoBar.StaticInitializer = StaticInitializer_99_InfoBar;
                    utInfoBar.SetContentPropertyName("Microsoft.UI.Xaml.Controls.InfoBar.Content");
                    utInfoBar.AddMemberName("Content");
                    utInfoBar.AddMemberName("Title");
                    utInfoBar.AddMemberName("Severity");
                    utInfoBar.AddMemberName("IsOpen");
                    utInfoBar.AddMemberName("IsClosable");
                    utInfoBar.AddMemberName("ActionButton");
                    utInfoBar.AddMemberName("CloseButtonCommand");
                    utInfoBar.AddMemberName("CloseButtonCommandParameter");
                    utInfoBar.AddMemberName("CloseButtonStyle");
                    utInfoBar.AddMemberName("ContentTemplate");
                    utInfoBar.AddMemberName("IconSource");
                    utInfoBar.AddMemberName("IsIconVisible");
                    utInfoBar.AddMemberName("Message");
                    utInfoBar.AddMemberName("TemplateSettings");
                    xamlType = utInfoBar;
                }
                break;

            case 100:
                {
                    XamlUserType utInfoBarSeverity = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    utInfoBarSeverity.StaticInitializer = StaticInitializer_100_InfoBarSeverity;
                    utInfoBarSeverity.AddEnumValue("Informational", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational);
                    utInfoBarSeverity.AddEnumValue("Success", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success);
                    utInfoBarSeverity.AddEnumValue("Warning", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning);
                    utInfoBarSeverity.AddEnumValue("Error", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error);
                    xamlType = utInfoBarSeverity;
                }
                break;

            case 101:
                {
                    XamlUserType utICommand = new XamlUserType(this, typeName, userType, null);
                    utICommand.StaticInitializer = StaticInitializer_101_ICommand;
                    utICommand.SetIsReturnTypeStub();
                    xamlType = utICommand;
                }
                break;

            case 102:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 103:
                {
                    XamlUserType utInfoBarTemplateSettings = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    utInfoBarTemplateSettings.StaticInitializer = StaticInitializer_103_InfoBarTemplateSettings;
                    utInfoBarTemplateSettings.SetIsReturnTypeStub();
                    xamlType = utInfoBarTemplateSettings;
                }
                break;

            case 104:
                {
                    XamlUserType utButtonIconColorToImageSourceConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utButtonIconColorToImageSourceConverter.Activator = Activate_104_ButtonIconColorToImageSourceConverter;
                    utButtonIconColorToImageSourceConverter.StaticInitializer = StaticInitializer_104_ButtonIconColorToImageSourceConverter;
                    utButtonIconColorToImageSourceConverter.SetIsLocalType();
                    xamlType = utButtonIconColorToImageSourceConverter;
                }
                break;

            case 105:
                {
                    XamlUserType utFeedViewState = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utFeedViewState.StaticInitializer = StaticInitializer_105_FeedViewState;
                    utFeedViewState.AddMemberName("Parent");
                    utFeedViewState.AddMemberName("Data");
                    utFeedViewState.AddMemberName("Error");
                    utFeedViewState.AddMemberName("Progress");
                    utFeedViewState.AddMemberName("Refresh");
                    utFeedViewState.SetIsBindable();
                    xamlType = utFeedViewState;
                }
                break;

            case 106:
                {
                    XamlUserType utException = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    utException.StaticInitializer = StaticInitializer_106_Exception;
                    utException.SetIsReturnTypeStub();
                    xamlType = utException;
                }
                break;

            case 107:
                {
                    XamlUserType utIAsyncCommand = new XamlUserType(this, typeName, userType, null);
                    utIAsyncCommand.StaticInitializer = StaticInitializer_107_IAsyncCommand;
                    utIAsyncCommand.SetIsReturnTypeStub();
                    xamlType = utIAsyncCommand;
                }
                break;
            }
            return xamlType;
        }
    }
}
