using System.Security.Cryptography;
using System.Text;
using TeldeLia.Services;

namespace TeldeLia.Models
{
    /// <summary>
    /// Record equality covers every property, including the settable FileName and ProcessResult, so
    /// changing either changes Equals and GetHashCode. GetChangeHash reads neither FileName nor
    /// Comments.
    /// </summary>
    public record CodeChange(string FileName, string OldCode, string NewCode, string Comments)
    {
        public string OldCode { get; init; } = OldCode;
        public string NewCode { get; init; } = NewCode;
        public string Comments { get; init; } = Comments;
        public CodeChangeResponse? ProcessResult { get; set; }                
        public string FileName { get; set; } = FileName;

        /// <summary>
        /// Calculates the net change in the number of lines.
        /// </summary>
        public int GetLineChanges()
        {
            // Count the lines of OldCode, handling null or empty strings
            var oldCodeLines = string.IsNullOrEmpty(OldCode) ? 0 : DiffUtils.SplitCode(OldCode).Count;

            // Count the lines of NewCode, handling null or empty strings
            var newCodeLines = string.IsNullOrEmpty(NewCode) ? 0 : DiffUtils.SplitCode(NewCode).Count;

            // Return the signed difference in line counts
            return newCodeLines - oldCodeLines;
        }


        //Get hash without spaces 
        public string GetChangeHash()
        {
            // strip all spaces from the input code to make the hash agnostic to whitespace
            string oldCode = string.Join("", DiffUtils.SplitCode(this.OldCode).Select(l => l.Replace(" ", "")));
            // Only the space character is removed, so tabs still change the hash, and lines are
            // joined with no separator.
            string newCode = string.Join("", DiffUtils.SplitCode(this.NewCode).Select(l => l.Replace(" ", "")));

            using (var sha256 = SHA256.Create())
            {
                // The "|" keeps the boundary between old and new code in the hashed input: old
                // "ab" with new "c" gives "ab|c", which differs from old "a" with new "bc".
                byte[] inputBytes = Encoding.UTF8.GetBytes(oldCode + "|" + newCode);
                byte[] hashBytes = sha256.ComputeHash(inputBytes);
                return Convert.ToBase64String(hashBytes);
            }
        }

        public void SetProcessResult(CodeChangeResponse processResult)
        {
            ProcessResult = processResult;
        }

    }
}
