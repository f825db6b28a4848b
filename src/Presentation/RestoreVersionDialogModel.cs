/*
 * Backs a dialog that lists saved history snapshots and hands the chosen one back to the caller.
 * LoadSnapshots scans the History folder under the application data folder, builds one Snapshot
 * per subfolder, sorts them newest first and replaces the Snapshots state. Save returns the
 * current selection through navigation. Until LoadSnapshots runs, Snapshots holds an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using TeldeLia.Services.Paths;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation
{
    [ReactiveBindable(true)]
    public partial record RestoreVersionDialogModel(INavigator Navigator, ILogger<RestoreVersionDialogModel> Logger)
    {
        public IState<IList<Snapshot>> Snapshots => State<IList<Snapshot>>.Value(this, () => new List<Snapshot>());

        public IState<Snapshot> SelectedSnapshot => State<Snapshot>.Value(this, () => _selectedSnapshot);
        private Snapshot? _selectedSnapshot;


        public async Task LoadSnapshots()
        {
            try
            {
                var historyFolderPath = Path.Combine(FilePaths.GetApplicationDataFolder(), "History");
                // When no History folder exists, Snapshots keeps its previous value.
                if (Directory.Exists(historyFolderPath))
                {
                    var historyFolders = Directory.GetDirectories(historyFolderPath);

                    var snapshots = new List<Snapshot>();
                    foreach (var folder in historyFolders)
                    {
                        // A subfolder without description.txt gets an empty Description rather
                        // than null.
                        var snapshot = new Snapshot
                        {
                            Path = folder,
                            DisplayName = Path.GetFileName(folder),
                            CreationTime = Directory.GetCreationTime(folder),
                            Description = File.Exists(Path.Combine(folder, "description.txt")) ? await File.ReadAllTextAsync(Path.Combine(folder, "description.txt")) : string.Empty
                        };

                        snapshots.Add(snapshot);
                    }

                    //sort by date desc
                    snapshots.Sort((x, y) => y.CreationTime.CompareTo(x.CreationTime));

                    // The whole list replaces the old state value instead of being merged into it.
                    await Snapshots.UpdateAsync(s =>  snapshots);
                }
            }
            catch (Exception e)
            {
                // Any failure during the scan is logged and swallowed, so Snapshots is not
                // updated.
                Logger.LogError(e, "Error loading snapshots");
            }
        }

        public async ValueTask Save()
        {
            // Awaiting the state reads its current value, which becomes the navigation result.
            await Navigator.NavigateBackWithResultAsync(this, data: await SelectedSnapshot);
        }
    }
}
