/*
 * Each test gets a new project folder holding a.py with FileText, plus a DiffService built
 * directly over a SettingsService rooted there. The tests follow MainModel's order of calls:
 * SetupCodeChanges, ResetDiffIndex, then NextDiff/PrevDiff, with ShowCurrentDiff on each file's
 * change. The checks cover applying changes in sequence, failures, and detection of a repeated
 * set.
 */
using Microsoft.Extensions.Logging.Abstractions;
using TeldeLia.Models;
using TeldeLia.Services;

namespace TeldeLia.Tests;

/// <summary>
/// Drives DiffService (with CodeChangeService) as MainModel does: SetupCodeChanges, ResetDiffIndex,
/// then NextDiff/PrevDiff with ShowCurrentDiff on the current change, over files in a temp folder.
/// </summary>
[Collection("AppDataFolder")]
public class CodeChangeTests
{
	/// <summary>
	/// Four lines: one if block with a return inside it, and a final return 0; every old-code
	/// snippet below is matched against this text.
	/// </summary>
	const string FileText = "def f():\n    if x:\n        return 1\n    return 0\n";
	readonly string _root = Directory.CreateTempSubdirectory().FullName;
	readonly DiffService _diff;

	public CodeChangeTests()
	{
		// xUnit makes a new instance for each test, so every test gets its own data folder and
		// project folder. The folder is set before SettingsService is created.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
		var settings = new SettingsService();
		settings.SetSetting("LocalRootPath", _root);
		System.IO.File.WriteAllText(Path.Combine(_root, "a.py"), FileText);
		_diff = new DiffService(NullLogger<DiffService>.Instance, settings, null!, new CodeChangeService(NullLogger<CodeChangeService>.Instance));
	}

	CodeChange Change(string file, string oldCode, string newCode) => new(Path.Combine(_root, file), oldCode, newCode, "");

	async Task<(string, CodeChangeResult)> ShowCurrent()
	{
		// The third item of the tuple is not needed; returning the code and the result together
		// lets each test compare both in one assertion.
		var (code, result, _) = await _diff.ShowCurrentDiff(_diff.GetCurrentChange()!, "", []);
		return (code, result);
	}

	[Fact]
	public async Task Changes_are_applied_in_order_with_indentation_and_walked_with_next_and_back()
	{
		// The four a.py changes apply in order to one working text. Change 1 turns return 0 into
		// return 2. Change 2 matches the if block relative to its 4-space indent, so its new lines
		// come out at 4 and 8 spaces. Change 3 does nothing. Change 4 expands return 2 into three
		// lines at the same indent.
		await _diff.SetupCodeChanges([
			Change("a.py", "    return 0", "    return 2"),
			Change("a.py", "if x:\n    return 1", "if y:\n    return 3\n    z = 1"),
			Change("a.py", "    return 2\n", "    return 2"), // NoChange once normalized
			Change("a.py", "    return 2", "    if z:\n        return 2\n    return 0"), // one line to several, indent kept
			Change("sub/b.py", "", "print(1)\n")]);
		_diff.ResetDiffIndex();
		Assert.True(_diff.BeforeFirstChange);

		_diff.NextDiff();
		// All four a.py changes show up as one current change. The expected text has no final
		// newline, although FileText ends with one.
		Assert.Equal(("def f():\n    if y:\n        return 3\n        z = 1\n    if z:\n        return 2\n    return 0", CodeChangeResult.Success),
			await ShowCurrent());
		_diff.NextDiff();
		Assert.Equal(("print(1)", CodeChangeResult.Success), await ShowCurrent());
		// The b.py change has empty old code, so it counts as a new file, and its sub folder is
		// created on disk.
		Assert.Equal(CodeChangeResult.NewFile, _diff.GetCurrentChange()!.Changes[0].ProcessResult!.Result);
		Assert.True(Directory.Exists(Path.Combine(_root, "sub")));

		_diff.NextDiff();
		Assert.True(_diff.AfterLastChange);
		Assert.Null(_diff.GetCurrentChange());
		_diff.PrevDiff();
		Assert.EndsWith("b.py", _diff.GetCurrentChange()!.FileName);
		// The first step back lands on a.py; the second moves before the first change, where the
		// current change is null again.
		_diff.PrevDiff();
		_diff.PrevDiff();
		Assert.True(_diff.BeforeFirstChange);
		Assert.Null(_diff.GetCurrentChange());
	}

	[Fact]
	public async Task Old_code_missing_or_out_of_order_fails_the_file()
	{
		var wrongFile = Change("a.py", "x = 99", "x = 1");
		// Both lines exist in a.py but are not adjacent, so this is expected to fail as an
		// ordering problem rather than as missing code.
		var wrongOrder = Change("a.py", "def f():\n    return 0", "def g():\n    return 0");
		await _diff.SetupCodeChanges([wrongFile, wrongOrder]);
		_diff.ResetDiffIndex();
		_diff.NextDiff();

		// A single failing change marks the whole file Failed, and ShowCurrent then yields empty
		// code with OCNF.
		Assert.Equal(CodeChangeStatus.Failed, _diff.GetCurrentChange()!.Status);
		Assert.Equal(CodeChangeResult.OCNF_IncorrectFile, wrongFile.ProcessResult!.Result);
		Assert.Equal(CodeChangeResult.OCNF_IncorectCodeOrder, wrongOrder.ProcessResult!.Result);
		Assert.Equal(("", CodeChangeResult.OCNF), await ShowCurrent());
	}

	[Fact]
	public async Task A_repeated_change_set_is_detected_and_an_empty_one_leaves_nothing_behind()
	{
		await _diff.SetupCodeChanges([Change("a.py", "    return 0", "    return 2")]);
		Assert.False(_diff.DuplicateChangeSetDetected);
		await _diff.SetupCodeChanges([Change("a.py", "    return 0", "    return 2")]);
		Assert.True(_diff.DuplicateChangeSetDetected);
		// An empty set clears the list and also resets the duplicate flag left over from the
		// previous call.
		await _diff.SetupCodeChanges([]);
		Assert.Empty(_diff.LLMCodeChanges);
		Assert.False(_diff.DuplicateChangeSetDetected);
	}
}
