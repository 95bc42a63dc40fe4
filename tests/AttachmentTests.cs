/*
 * Tests the purchase screen's attachments against a local Python attachment server that each test
 * starts on port 8765 with its own key and an empty root folder. AttachmentStub finds and starts
 * the script, blocks until the port accepts a connection, and kills it on Dispose. The helpers
 * make coloured PNGs, queue them into the list by reflection, fill in a new record and save it.
 * The tests then check attachment_paths and the files under the server root.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace valnelin.Tests
{
    /// <summary>Runs stubs/attachment_server.py on 127.0.0.1:8765 (the port of App.config) with a fresh folder.</summary>
    internal sealed class AttachmentStub : IDisposable
    {
        private readonly Process process;
        public readonly string Root = Path.Combine(Path.GetTempPath(), "valnelin-att-" + Guid.NewGuid().ToString("N"));

        public AttachmentStub(string key)
        {
            // Walks up from the binaries' folder to the first one holding
            // stubs/attachment_server.py; if none has it, GetDirectoryName yields null at the root
            // and Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "attachment_server.py"))) dir = Path.GetDirectoryName(dir);
            process = Process.Start(new ProcessStartInfo("python3",
                $"\"{Path.Combine(dir, "stubs", "attachment_server.py")}\" --root \"{Root}\" --key {key} --port 8765")
            { UseShellExecute = false, RedirectStandardError = true });
            // Redirected stderr must be drained: BeginErrorReadLine reads it asynchronously and
            // the handler discards each line, so the child cannot stall on a full pipe.
            process.ErrorDataReceived += (s, e) => { };   // the stand-in logs each request to stderr
            process.BeginErrorReadLine();
            // Up to 100 tries at 100 ms, about ten seconds in all; the first successful connection
            // means the server is listening and ends the constructor.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", 8765).Close(); return; }
                catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new TimeoutException("attachment stub did not start");
        }

        public void Dispose()
        {
            // Waiting for the exit frees port 8765 before the next test starts another server.
            process.Kill();
            process.WaitForExit();
        }
    }

    public class AttachmentTests
    {
        /// <summary>
        /// Writes a 4×3 PNG of one colour and creates the folder if needed; the viewer check tells
        /// the files apart by reading one pixel.
        /// </summary>
        internal static string Picture(string dir, string name, Color color)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            using (var bmp = new Bitmap(4, 3))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Queues picked files as the add button's file picker does.</summary>
        internal static void Pick(Form form, params string[] paths)
        {
            var list = Ui.Find<ListBox>(form, "attachment_listBox");
            // GetNestedType returns null if the private class is renamed, and CreateInstance then
            // throws; the class also needs a public parameterless constructor and a public
            // LocalPath property.
            Type entryType = typeof(PurchaseRecordForm).GetNestedType("AttachmentListEntry", BindingFlags.NonPublic);
            foreach (string path in paths)
            {
                object entry = Activator.CreateInstance(entryType);
                entryType.GetProperty("LocalPath").SetValue(entry, path);
                list.Items.Add(entry);
            }
        }

        internal static Form NewRecord(string product)
        {
            var form = Ui.OpenScreen<PurchaseRecordForm>("purchase_btn");
            Ui.Click(form, "new_btn");
            Ui.Find<ComboBox>(form, "product_name_comboBox").Text = product;
            Ui.Find<TextBox>(form, "quantity_textBox").Text = "2";
            Ui.Find<TextBox>(form, "unit_price_textBox").Text = "100";
            return form;
        }

        internal static void Save(Form form, string expectedMessage)
        {
            // Skipping the messages already seen keeps an earlier identical message from ending
            // the wait; StartsWith allows trailing detail, and the save button must also read as
            // disabled.
            int seen = Ui.Messages.Count;
            Ui.Click(form, "save_btn");
            Ui.WaitUntil(() => Ui.Messages.Skip(seen).Any(m => m.StartsWith(expectedMessage)) && !Ui.Find<Button>(form, "save_btn").Enabled);
        }

        [Fact]
        public void UploadViewRemoveAndDeleteAttachments()
        {
            Db.Clear("purchase_record", "inventory");
            string local = Path.Combine(Path.GetTempPath(), "valnelin-pick-" + Guid.NewGuid().ToString("N"));
            using (var stub = new AttachmentStub("dev-attachment-key"))
            {
                Ui.Run(() =>
                {
                    var form = NewRecord("桶裝水");
                    Pick(form, Picture(local, "a.png", Color.Red), Picture(local, "b.png", Color.Blue));
                    Save(form, "進貨記錄新增成功");
                    // After the clear, the highest purchase_id is the record just saved; its paths
                    // are <id>/<name> joined by ';' in list order, so id 7 gives
                    // "7/a.png;7/b.png".
                    string id = Db.Scalar("SELECT MAX(purchase_id) FROM purchase_record");
                    Assert.Equal($"{id}/a.png;{id}/b.png", Db.Scalar("SELECT attachment_paths FROM purchase_record"));
                    Assert.True(File.Exists(Path.Combine(stub.Root, id, "a.png")));
                    Assert.True(File.Exists(Path.Combine(stub.Root, id, "b.png")));

                    Ui.Click(form, "revise_btn");
                    string viewed = null;
                    Color pixel = Color.Empty;
                    // The opened viewer reaches this handler, which records its type, title and
                    // top-left pixel, then closes it; index 1 is b.png, so blue is expected.
                    Ui.OnDialog = f =>
                    {
                        viewed = f.GetType().Name + " " + f.Text;
                        pixel = ((Bitmap)Ui.Find<PictureBox>(f, "image_pictureBox").Image).GetPixel(0, 0);
                        f.Close();
                    };
                    var list = Ui.Find<ListBox>(form, "attachment_listBox");
                    Assert.True(list.Enabled);
                    list.SelectedIndex = 1;
                    Ui.Raise(list, "OnDoubleClick", EventArgs.Empty);
                    Ui.WaitUntil(() => viewed != null);
                    Assert.Equal("AttachmentImageViewForm b.png", viewed);
                    Assert.Equal(Color.Blue.ToArgb(), pixel.ToArgb());

                    // Removing a.png and saving leaves only the other path.
                    list.SelectedIndex = 0;
                    Ui.Click(form, "attachment_remove_btn");
                    Save(form, "進貨記錄修改成功");
                    Assert.Equal($"{id}/b.png", Db.Scalar("SELECT attachment_paths FROM purchase_record"));

                    // The confirmation question comes first, as Ui.Messages[seen], then the
                    // success message; the record's server folder and its row are both gone
                    // afterwards.
                    int seen = Ui.Messages.Count;
                    Ui.Click(form, "remove_btn");
                    Ui.WaitUntil(() => Ui.Messages.Skip(seen).Contains("進貨記錄刪除成功"));
                    Assert.Equal("確定要刪除此筆進貨記錄嗎？", Ui.Messages[seen]);
                    Assert.False(Directory.Exists(Path.Combine(stub.Root, id)));
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM purchase_record"));
                });
            }
        }

        [Fact]
        public void WrongKeyReportsTheFailedUploadAndKeepsNoPaths()
        {
            Db.Clear("purchase_record", "inventory");
            string local = Path.Combine(Path.GetTempPath(), "valnelin-pick-" + Guid.NewGuid().ToString("N"));
            // With a key the server rejects, the record is still inserted, but attachment_paths
            // stays null or empty, which IFNULL folds into ''.
            using (new AttachmentStub("another-key"))
            {
                Ui.Run(() =>
                {
                    var form = NewRecord("桶裝水");
                    Pick(form, Picture(local, "a.png", Color.Red));
                    Save(form, "進貨已新增，但附件上傳失敗：401");
                    Assert.Equal("", Db.Scalar("SELECT IFNULL(attachment_paths, '') FROM purchase_record"));

                    // an edit whose upload fails writes nothing and leaves the stock as it was
                    Ui.Click(form, "revise_btn");
                    Ui.Find<TextBox>(form, "quantity_textBox").Text = "5";
                    Pick(form, Picture(local, "b.png", Color.Blue));
                    Save(form, "附件上傳失敗：401");
                    // "2 2.00" is the row's quantity followed by the inventory stock: the 5 typed
                    // in the failed edit was not written, and the stock still holds the first
                    // save's 2.
                    Assert.Equal("2 2.00", Db.Scalar("SELECT CONCAT_WS(' ', quantity, (SELECT current_stock FROM inventory)) FROM purchase_record"));
                });
            }
        }
    }
}
