using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps.Packaging;
using DocumentOprations;

namespace Document_Viewer.Views
{
    /// <summary>
    /// Interaction logic for ViewerPage.xaml
    /// </summary>
    public partial class ViewerPage : UserControl
    {
        /// <summary>
        /// How many pages one request of the preview's script renders.
        /// </summary>
        private const int PageBatchSize = 3;

        /// <summary>
        /// IE=edge lets data URIs of any size show; REQUEST stands for the bridge method that asks
        /// for the next batch, on load and whenever the reader scrolls near the bottom.
        /// </summary>
        private const string PreviewPage = @"<!DOCTYPE html>
<html><head><meta http-equiv=""X-UA-Compatible"" content=""IE=edge""></head>
<body style=""background:#888"">
<script>
function addPage(src) { var img = document.createElement('img'); img.src = src; img.style.cssText = 'display:block;margin:8px auto;background:#fff'; document.body.appendChild(img); }
function requestMore() { window.external.REQUEST(); }
window.onload = requestMore;
window.onscroll = function () { if (window.pageYOffset + window.innerHeight >= document.body.scrollHeight - 200) { requestMore(); } };
</script></body></html>";

        private readonly string filePath;
        private Task<string>? xpsFile;
        private XpsDocument? xpsDocument;
        private DocumentPaginator? paginator;
        private int nextPage;

        public ViewerPage(string filePath)
        {
            InitializeComponent();
            this.filePath = filePath;
            string request = "RequestNextXpsPage";
            if (Path.GetExtension(filePath).Equals(".oxps", StringComparison.OrdinalIgnoreCase))
            {
                request = "RequestNextOxpsPage";
            }
            this.Preview.ObjectForScripting = new PreviewScriptBridge(this);
            this.Preview.NavigateToString(PreviewPage.Replace("REQUEST", request));
        }

        #region Functions
        public Task LoadNextLazyXpsPageBatchAsync()
        {
            if (this.xpsFile == null)
            {
                this.xpsFile = Task.FromResult(this.filePath);
            }
            return this.LoadNextPageBatchAsync(this.xpsFile);
        }

        /// <summary>
        /// The first call converts the file into a temporary XPS file on a worker thread; later
        /// calls wait for that same conversion.
        /// </summary>
        public Task LoadNextLazyOxpsPageBatchAsync()
        {
            if (this.xpsFile == null)
            {
                string xpsPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xps");
                this.xpsFile = Task.Run(() =>
                {
                    OxpsConverter.ToXps(this.filePath, xpsPath);
                    return xpsPath;
                });
            }
            return this.LoadNextPageBatchAsync(this.xpsFile);
        }

        /// <summary>
        /// Renders the next pages to PNG and hands each one to the script; past the last page it
        /// does nothing.
        /// </summary>
        private async Task LoadNextPageBatchAsync(Task<string> xpsFile)
        {
            string xpsPath = await xpsFile;
            if (this.paginator == null)
            {
                // The document stays open, since the paginator reads its pages from it.
                this.xpsDocument = new XpsDocument(xpsPath, FileAccess.Read);
                this.paginator = this.xpsDocument.GetFixedDocumentSequence().DocumentPaginator;
            }
            for (int count = 0; count < PageBatchSize && this.nextPage < this.paginator.PageCount; count++)
            {
                DocumentPage page = this.paginator.GetPage(this.nextPage);
                this.nextPage++;
                RenderTargetBitmap bitmap = new RenderTargetBitmap((int)page.Size.Width, (int)page.Size.Height, 96, 96, PixelFormats.Pbgra32);
                bitmap.Render(page.Visual);
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                using (MemoryStream stream = new MemoryStream())
                {
                    encoder.Save(stream);
                    this.Preview.InvokeScript("addPage", "data:image/png;base64," + Convert.ToBase64String(stream.ToArray()));
                }
            }
        }

        private void Home_Click(object sender, RoutedEventArgs e)
        {
            ((ProgramMainWindow)Application.Current.MainWindow).OpenPage(GetHomeObject.HomeViewObject!);
        }
        #endregion
    }
}
