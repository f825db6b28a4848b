/*
 * Pairs a symbol string with a list of files and builds a display label from them.
 */
namespace TeldeLia.Models
{
    public record SymbolItem(string Symbol, List<FileItem> Files)
    {
        public string Symbol { get; init; } = Symbol;
        public List<FileItem> Files { get; init; } = Files;
        
        /// <summary>
        /// Recomputed on every read, so for symbol "Foo" with three files it reads "Foo (Qty: 3)".
        /// </summary>
        public string Name => $"{Symbol} (Qty: {Files.Count})";
    }
}
