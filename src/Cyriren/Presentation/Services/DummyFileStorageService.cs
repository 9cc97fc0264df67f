/*
 * Keeps files as plain files in the process's current directory, each named by a GUID with its
 * hyphens removed. Upload, download and delete build that same path, and each runs on a
 * thread-pool task.
 */
namespace Cyriren.Presentation.Services
{
    using System;
    using System.IO;
    using System.Threading.Tasks;

    internal class DummyFileStorageService : IFileStorageService
    {
        /// <summary>
        /// 200 × 1024 × 1024 = 209,715,200 bytes.
        /// </summary>
        public long FileSizeLimit => 200L * 1024L * 1024L;

        public Task Delete(Guid fileId)
        {
            return Task.Run(() =>
            {
                File.Delete(Path.Combine(Environment.CurrentDirectory, fileId.ToString().Replace("-", "")));
            });
        }

        public Task<byte[]> Download(Guid fileId)
        {
            return Task.Run(() => File.ReadAllBytes(Path.Combine(Environment.CurrentDirectory, fileId.ToString().Replace("-", ""))));
        }

        public async Task<Guid> Upload(string fileName, byte[] bytes)
        {
            // The GUID is returned only after the write has finished.
            var fileId = Guid.NewGuid();
            await Task.Run(() => File.WriteAllBytes(Path.Combine(Environment.CurrentDirectory, fileId.ToString().Replace("-", "")), bytes));
            return fileId;
        }
    }
}
