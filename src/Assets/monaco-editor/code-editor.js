// The code editor page, index.html, of MonacoEditor (the workspace) and MonacoRequestEditor
// (the request). The controls call the functions below once the page has posted
// EVENT_EDITOR_LOADED.
var editor;
var highlights;

function createCodeEditor(options) {
    require(['vs/editor/editor.main'], function () {
        defineAiText();
        editor = monaco.editor.create(document.getElementById('container'),
            Object.assign({ value: '', language: 'plaintext', automaticLayout: true }, options));
        highlights = editor.createDecorationsCollection();
        addSaveCommand(editor);
        postUserEdits(editor.getModel());
        handleWebViewMessage('EVENT_EDITOR_LOADED');
    });
}

function setEditorContent(text) {
    editor.getModel().setValue(text);
}

function setEditorLanguage(language) {
    monaco.editor.setModelLanguage(editor.getModel(), language);
}

// The tab size belongs to the model, the other options (theme included) to the editor.
function setEditorOptions(options) {
    editor.updateOptions(options);
    editor.getModel().updateOptions({ tabSize: options.tabSize });
}

// Marks each occurrence (case-insensitive) and scrolls to the first; an empty text clears the marks.
function highlightText(text) {
    var matches = text ? editor.getModel().findMatches(text, false, false, false, null, false) : [];
    highlights.set(matches.map(function (match) {
        return { range: match.range, options: { inlineClassName: 'highlight' } };
    }));
    if (matches.length > 0) {
        editor.revealRangeInCenter(matches[0].range);
    }
}

function scrollToBottom() {
    editor.revealLine(editor.getModel().getLineCount());
}
