/*
 * Holds one file's code changes and writes them as plain text: a path header, then each change's
 * old code, new code and comments, with dashed separators between consecutive changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TeldeLia.Models;

public record FileCodeChanges
{
	public string FileName { get; set; }
	public string OriginalFileName { get; set; }
	public IList<CodeChange> Changes { get; set; } = [];
	public CodeChangeStatus Status { get; set; } = CodeChangeStatus.Default;

	/// <summary>
	/// Calculate the total number of lines changed in this file.
	/// </summary>
	public int GetTotalLineChanges()
	{
		// Sums each change's own line count; an empty Changes list gives zero.
		return Changes.Sum(change => change.GetLineChanges());
	}

	/// <summary>
	/// Sixty dashes, built once and shared by every instance.
	/// </summary>
	private static readonly string s_BlockSeperator = new('-', 60);

	public void AppendChangesText( StringBuilder codeChangesText )
	{
		codeChangesText.AppendLine( $"File Path: {FileName}" );
		bool firstChange = true;
		foreach (var change in Changes)
		{
			// The separator goes only between changes, never before the first.
			if ( !firstChange )
			{
				codeChangesText.AppendLine( $"\n{s_BlockSeperator}\n" );
			}
			codeChangesText.AppendLine( $"\nOld code:\n{change.OldCode}" );
			codeChangesText.AppendLine( $"\nNew code:\n{change.NewCode}" );
			codeChangesText.AppendLine( $"\nComments:\n{change.Comments}" );
			firstChange = false;
		}
	}
}
