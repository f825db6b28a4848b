// Shared by the Monaco pages: messages to the host, the Monaco loader, and the language and themes
// of the AI text (the overview of proposed changes that MainModel.SetAIText shows).

// Posts EVENT_EDITOR_LOADED, EVENT_EDITOR_CONTENT_CHANGED or EVENT_EDITOR_SAVE to the WebView2 host.
function handleWebViewMessage(message) {
    // In a plain browser there is no host to tell.
    if (window.chrome && window.chrome.webview) {
        window.chrome.webview.postMessage(message);
    }
}

require.config({ paths: { vs: 'vs' } });

function defineAiText() {
    monaco.languages.register({ id: 'sendPageLanguage' });
    monaco.languages.setMonarchTokensProvider('sendPageLanguage', {
        tokenizer: {
            root: [
                [/^File Path:.*$/, 'aitext-file'],
                [/^(Old code|New code|Comments):\s*$/, 'aitext-label'],
                [/^[=-]{10,}\s*$/, 'aitext-separator']
            ]
        }
    });
    monaco.editor.defineTheme('aiTextTheme', {
        base: 'vs', inherit: true, colors: {}, rules: [
            { token: 'aitext-file', foreground: '0451A5', fontStyle: 'bold' },
            { token: 'aitext-label', foreground: 'AF00DB', fontStyle: 'bold' },
            { token: 'aitext-separator', foreground: 'A0A0A0' }
        ]
    });
    monaco.editor.defineTheme('aiTextDarkTheme', {
        base: 'vs-dark', inherit: true, colors: {}, rules: [
            { token: 'aitext-file', foreground: '4FC1FF', fontStyle: 'bold' },
            { token: 'aitext-label', foreground: 'C586C0', fontStyle: 'bold' },
            { token: 'aitext-separator', foreground: '6A6A6A' }
        ]
    });
}

// Ctrl+S (Cmd+S) in the editor asks the host to save.
function addSaveCommand(codeEditor) {
    codeEditor.addCommand(monaco.KeyMod.CtrlCmd | monaco.KeyCode.KeyS, function () {
        handleWebViewMessage('EVENT_EDITOR_SAVE');
    });
}

// Reports the user's edits only: text the host sets with setValue is a flush and is not reported.
function postUserEdits(model) {
    model.onDidChangeContent(function (e) {
        if (!e.isFlush) {
            handleWebViewMessage('EVENT_EDITOR_CONTENT_CHANGED');
        }
    });
}
