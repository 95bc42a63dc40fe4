/*
 * Sends purchase-order attachments to an HTTP API. UploadAsync posts local files as one multipart
 * request and returns the stored paths the server lists, and DeleteFolderAsync deletes everything
 * under the same purchase id. Both build the URL from a base address plus an escaped purchase id
 * and send the key in an X-Api-Key header. Both report HTTP and network failures through an ok
 * flag and a message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace valnelin
{
    /// <summary>採購單附件 API 客戶端（檔案透過 API 上傳 / 刪除）。</summary>
    internal static class PurchaseAttachmentApiClient
    {
        /// <summary>
        /// One client is shared by every call so connections are reused; its two-minute timeout
        /// covers each whole request, and an expired timeout surfaces as an exception caught below.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient
        {
            Timeout = TimeSpan.FromMinutes(2)
        };

        /// <summary>上傳附件檔案，回傳伺服器依序儲存的路徑。</summary>
        public static async Task<(bool ok, List<string> storedPathsInOrder, string errorMessage)> UploadAsync(
            string baseUrl,
            string apiKey,
            string purchaseId,
            IEnumerable<string> localFilePaths,
            CancellationToken cancellationToken = default)
        {
            var paths = new List<string>();
            if (string.IsNullOrWhiteSpace(baseUrl) || string.IsNullOrWhiteSpace(apiKey))
                return (false, paths, "請在 App.config 設定 PurchaseAttachmentApiBaseUrl 與 PurchaseAttachmentApiKey。");

            var root = baseUrl.TrimEnd('/');
            var uri = new Uri(root + "/api/purchase-attachments/" + Uri.EscapeDataString(purchaseId));

            using (var form = new MultipartFormDataContent())
            {
                int addedCount = 0;
                foreach (var filePath in localFilePaths)
                {
                    // Blank or missing paths are skipped without error, so fewer parts may be sent
                    // than paths given.
                    if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
                        continue;
                    // The stream is not disposed here; disposing the form when its using block
                    // ends disposes each part and its file stream on every return path.
                    var stream = File.OpenRead(filePath);
                    var content = new StreamContent(stream);
                    content.Headers.ContentType =
                        new MediaTypeHeaderValue("application/octet-stream");
                    form.Add(content, "files", Path.GetFileName(filePath));
                    addedCount++;
                }

                // With nothing to send, no request is made, and this counts as success with an
                // empty list.
                if (addedCount == 0)
                    return (true, paths, null); // 無檔案可上傳

                using (var req = new HttpRequestMessage(HttpMethod.Post, uri))
                {
                    req.Headers.TryAddWithoutValidation("X-Api-Key", apiKey);
                    req.Content = form;
                    HttpResponseMessage resp;
                    try
                    {
                        resp = await Http.SendAsync(req, cancellationToken).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        return (false, paths, ex.Message);
                    }

                    // The body is read before the status check so an error reply's text can go
                    // into the message, e.g. "404 Not Found: " followed by the server's text.
                    var body = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!resp.IsSuccessStatusCode)
                        return (false, paths, $"{(int)resp.StatusCode} {resp.ReasonPhrase}: {body}");

                    try
                    {
                        using (var doc = System.Text.Json.JsonDocument.Parse(body))
                        {
                            // A reply without a paths array, or with non-string entries, is not an
                            // error: those entries are just left out, so an ok result may carry
                            // fewer paths than files sent.
                            if (doc.RootElement.TryGetProperty("paths", out var arr) &&
                                arr.ValueKind == System.Text.Json.JsonValueKind.Array)
                            {
                                foreach (var el in arr.EnumerateArray())
                                {
                                    if (el.ValueKind == System.Text.Json.JsonValueKind.String)
                                        paths.Add(el.GetString());
                                }
                            }
                        }
                    }
                    catch
                    {
                        return (false, paths, "無法解析上傳回應：" + body);
                    }

                    return (true, paths, null);
                }
            }
        }

        /// <summary>刪除該採購單的附件資料夾（含所有檔案）。204 或其他成功狀態皆視為成功。</summary>
        public static async Task<(bool ok, string errorMessage)> DeleteFolderAsync(
            string baseUrl,
            string apiKey,
            string purchaseId,
            CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(baseUrl) || string.IsNullOrWhiteSpace(apiKey))
                return (false, "請在 App.config 設定 PurchaseAttachmentApiBaseUrl 與 PurchaseAttachmentApiKey。");

            var root = baseUrl.TrimEnd('/');
            var uri = root + "/api/purchase-attachments/" + Uri.EscapeDataString(purchaseId);
            using (var req = new HttpRequestMessage(HttpMethod.Delete, uri))
            {
                req.Headers.TryAddWithoutValidation("X-Api-Key", apiKey);
                try
                {
                    var resp = await Http.SendAsync(req, cancellationToken).ConfigureAwait(false);
                    var body = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // Any 2xx status, 204 included, counts as success. The body is read only for
                    // the failure message, and errors from reading it are caught like network
                    // errors.
                    if (resp.StatusCode == HttpStatusCode.NoContent || resp.IsSuccessStatusCode)
                        return (true, null);
                    return (false, $"{(int)resp.StatusCode} {resp.ReasonPhrase}: {body}");
                }
                catch (Exception ex)
                {
                    return (false, ex.Message);
                }
            }
        }
    }
}
