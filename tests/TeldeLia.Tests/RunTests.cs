using Microsoft.Extensions.DependencyInjection;
using TeldeLia.Services;
using TeldeLia.Services.Interfaces;

namespace TeldeLia.Tests;

/// <summary>
/// RUN as MainModel.HandleRun calls it: SetupRunPaths, then RunProject with the clicked file or
/// RunFilePath. The handlers start cmd.exe, so the stand-in in stubs/cmd is put on this process's PATH.
/// </summary>
[Collection("AppDataFolder")]
public class RunTests
{
	/// <summary>
	/// Event handlers may run on other threads, so both lists are filled under a lock; xUnit
	/// creates a new class instance per test, so they start empty.
	/// </summary>
	readonly List<string> _errors = new(), _requests = new();

	(RunService, RunPaths) Start(string root, string runFile)
	{
		// Walks up from the test binary folder until it finds the folder that holds
		// stubs/cmd/cmd.exe.
		var repo = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(repo, "stubs", "cmd", "cmd.exe")))
			repo = Path.GetDirectoryName(repo)!;
		var path = Environment.GetEnvironmentVariable("PATH")!;
		var cmd = Path.Combine(repo, "stubs", "cmd");
		if (!path.StartsWith(cmd))
			Environment.SetEnvironmentVariable("PATH", cmd + Path.PathSeparator + path);
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);

		var services = TestApp.Services();
		var settings = services.GetRequiredService<ISettingsService>();
		settings.SetSetting("LocalRootPath", root);
		settings.SetSetting("RunFilePath", runFile);
		var run = services.GetRequiredService<RunService>();
		// Subscribed before any run starts, so no message is missed.
		run.OnSetErrorText += (text, ex) => { lock (_errors) _errors.Add(text); };
		run.OnSetRequestText += text => { lock (_requests) _requests.Add(text); };
		return (run, run.SetupRunPaths(root));
	}

	static async Task<T> Until<T>(Func<T?> probe) where T : class
	{
		// At most 600 probes with 100 ms between them, about 60 seconds, before TimeoutException.
		for (var i = 0; i < 600; i++, await Task.Delay(100))
			if (probe() is { } found)
				return found;
		throw new TimeoutException();
	}

	// A program creates its output file before writing to it, so an empty file is not read yet.
	static string? Read(string file) => File.Exists(file) && File.ReadAllText(file) is { Length: > 0 } text ? text : null;

	[Fact]
	public async Task Run_starts_python_and_java_files_and_reports_a_java_compile_error()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		// The script writes str(6 * 7), that is "42", to py.txt in its working directory.
		File.WriteAllText(Path.Combine(root, "hello.py"), "open('py.txt', 'w').write(str(6 * 7))\n");
		File.WriteAllText(Path.Combine(root, "Main.java"),
			"public class Main { public static void main(String[] a) throws Exception {\n" +
			"java.nio.file.Files.writeString(java.nio.file.Path.of(\"java.txt\"), \"Hello \" + a.length); } }\n");
		File.WriteAllText(Path.Combine(root, "Bad.java"), "public class Bad { int x = ; }\n");
		var (run, paths) = Start(root, "hello.py");

		// paths.FullPath is the Run File Path, hello.py, resolved against the root.
		run.RunProject(paths.FullPath, paths);
		Assert.Equal("42", await Until(() => Read(Path.Combine(root, "py.txt"))));

		run.RunProject(Path.Combine(root, "Main.java"), paths);
		// Main is run with no arguments, so a.length is 0 and the file holds "Hello 0".
		Assert.Equal("Hello 0", await Until(() => Read(Path.Combine(root, "java.txt"))));

		run.RunProject(Path.Combine(root, "Bad.java"), paths);
		var error = await Until(() => _errors.FirstOrDefault());
		Assert.Contains("Java compilation failed", error);
		Assert.Contains("Bad.java:1: error", error);
		// The failed compile is reported exactly once, with the compiler's file and line.
		Assert.Single(_errors);
	}

	[Fact]
	public async Task RUN_in_another_project_runs_its_Run_File_Path_not_the_file_clicked_before()
	{
		string a = Directory.CreateTempSubdirectory().FullName, b = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(a, "a.py"), "open('a.txt', 'w').write('a')\n");
		File.WriteAllText(Path.Combine(b, "b.py"), "open('b.txt', 'w').write('b')\n");
		Start(a, "b.py"); // puts the cmd.exe stand-in on PATH
		var navigator = new MainModelTests.AnsweringNavigator("Ok");
		// A full MainModel in its own container on project A; Start above only prepared PATH.
		var model = MainModelTests.Start(a, navigator);
		var settings = MainModelTests._services.GetRequiredService<ISettingsService>();
		// Run File Path b.py names a file of project B, not of A.
		settings.SetSetting("RunFilePath", "b.py");
		var item = new TeldeLia.Models.FileSystemItem(null, "a.py", Path.Combine(a, "a.py"), false, false);
		// a.py is clicked and opened, so without the project switch RUN would run it.
		model.HandleFileViewClick(item);
		await MainModelTests.Call(model, "ShowFileInWorkspaceEditor", item);
		model.OnWorkspaceWebViewContentChanged(null, EventArgs.Empty); // an unsaved edit of a.py

		navigator.Chosen = settings.GetUserSettings() with { LocalRootPath = b }; // Settings › Source Folder
		// The settings picker returns the same settings with B as the root, and HandleSettings
		// switches projects.
		await model.HandleSettings();
		// The emptied workspace is no file: SAVE FILE refuses, and a tick asks about nothing.
		await Assert.ThrowsAsync<TeldeLia.Models.FileSaveException>(model.HandleSaveWorkspace);
		Assert.False(await model.RetainUnsavedChanges());
		Assert.Empty(navigator.Titles);
		// The unsaved edit of a.py never reached the disk.
		Assert.Equal("open('a.txt', 'w').write('a')\n", File.ReadAllText(Path.Combine(a, "a.py")));
		await model.HandleRun();

		// RUN uses B's Run File Path and writes b.txt in B.
		Assert.Equal("b", await Until(() => Read(Path.Combine(b, "b.txt"))));
		// The previously clicked a.py is not run in B.
		Assert.False(File.Exists(Path.Combine(b, "a.txt")));
	}

	[Fact]
	public async Task Unsupported_file_falls_back_to_run_bat_and_its_output_goes_to_the_request()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		// .ts has no handler of its own, so the run falls back to run.bat.
		File.WriteAllText(Path.Combine(root, "app.ts"), "console.log(1);\n");
		Directory.CreateDirectory(Path.Combine(root, ".teldelia"));
		File.WriteAllText(Path.Combine(root, ".teldelia", "run.bat"),
			"@echo off\nrem Compiler-Output: \"build_output.txt\"\necho compiled app.ts> .teldelia/build_output.txt\n");
		var (run, paths) = Start(root, "app.ts");

		run.RunProject(paths.FullPath, paths);
		// Requests accumulate across runs; two are expected from this run.
		await Until(() => _requests.Count == 2 ? _requests : null);
		Assert.Equal(["Unsupported file extension: .ts"], _errors);
		// First the raw output, then the same output after the success line.
		Assert.Equal("compiled app.ts\n", _requests[0]);
		Assert.Equal("Build completed successfully.\n\ncompiled app.ts\n", _requests[1]);

		// Without the marker, OUTPUT_FILE names the output through the batch file's BUILD_PATH.
		Directory.CreateDirectory(Path.Combine(root, ".teldelia", "build"));
		File.WriteAllText(Path.Combine(root, ".teldelia", "run.bat"),
			"@echo off\nSET BUILD_PATH=build\nSET OUTPUT_FILE=%BUILD_PATH%/out.txt\necho built app.ts> .teldelia/build/out.txt\n");
		run.RunProject(paths.FullPath, paths);
		// The second run adds two more requests, so the list reaches four and its fourth is the
		// new one.
		await Until(() => _requests.Count == 4 ? _requests : null);
		Assert.Equal("Build completed successfully.\n\nbuilt app.ts\n", _requests[3]);
	}

	[Fact]
	public async Task Build_detects_only_third_party_python_and_javascript_packages()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		// os is standard library, b is a module of the project, and the last import is relative,
		// so only requests counts.
		File.WriteAllText(Path.Combine(root, "a.py"), "import os, requests\nfrom b import x\nfrom . import c\n");
		File.WriteAllText(Path.Combine(root, "b.py"), "x = 1\n");
		// Excluded: the relative ./local, the built-ins fs, node:fs and worker_threads. Counted:
		// lodash, and react from an import spread over several lines.
		File.WriteAllText(Path.Combine(root, "app.js"), "const _ = require('lodash');\nrequire('./local');\nrequire('fs');\n"
			+ "import {\n  useState,\n  useEffect\n} from 'react';\nimport fs from 'node:fs';\nrequire('worker_threads');\n");
		var model = MainModelTests.Start(root);

		Assert.True(await model.DetectPythonDependencies(root));
		Assert.Equal(["requests"], File.ReadAllLines(Path.Combine(root, ".teldelia", "requirements.txt")));
		Assert.True(await model.DetectJavaScriptDependencies(root));
		var dependencies = System.Text.Json.JsonDocument.Parse(File.ReadAllText(Path.Combine(root, "package.json"))).RootElement.GetProperty("dependencies");
		// Sorted because the order of keys in package.json is not what is checked.
		Assert.Equal(["lodash", "react"], dependencies.EnumerateObject().Select(d => d.Name).Order());

		// A package.json that does not parse is reported and left as the user wrote it.
		var broken = "{ \"scripts\": { \"start\": \"node app.js\" }, }";
		// The trailing comma makes this invalid JSON.
		File.WriteAllText(Path.Combine(root, "package.json"), broken);
		// Detection reports failure and leaves the file byte for byte as written.
		Assert.False(await model.DetectJavaScriptDependencies(root));
		Assert.Equal(broken, File.ReadAllText(Path.Combine(root, "package.json")));
	}
}
