/*
 * Stores file bytes under a Guid that Upload returns and that Download and Delete take.
 */
namespace Cyriren.Presentation.Services
{
    using System;
    using System.Threading.Tasks;

    public interface IFileStorageService
    {
        long FileSizeLimit { get; }

        Task Delete(Guid fileId);

        Task<byte[]> Download(Guid fileId);

        Task<Guid> Upload(string fileName, byte[] bytes);
    }
}
