/*
 * AllocationForm's other way to open the search window for a document code: instead of a modal
 * SearchForm, the window runs on a worker thread of its own (Dispatch prepares it, StartWorker
 * starts it), so the allocation form stays usable while the search is open.
 */
using System.Threading;
using System.Windows.Forms;

internal sealed class SearchLauncher
{
    private readonly string documentCode;
    private Thread worker;

    public SearchLauncher(string documentCode)
    {
        this.documentCode = documentCode;
    }

    public void Dispatch()
    {
        worker = new Thread(() => Application.Run(new SearchForm(documentCode)));
        worker.IsBackground = true;
        worker.SetApartmentState(ApartmentState.STA);
    }

    public void StartWorker()
    {
        worker.Start();
    }
}
