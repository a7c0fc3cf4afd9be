/*
 * Drives the file endpoints of the sync and async clients against the shared service: single-part,
 * versioned and multipart uploads, downloads by version, and asset and parser metadata. xUnit
 * builds a new instance for every test, so the constructor gives each test a fresh user and its
 * own "files" folder, and listings see only that test's uploads. Put, Get and Upload come from
 * ServiceFixture. In the multipart tests, Put's return value serves as the part's ETag.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.DataConnect;
using SYSADEX.SDK.DataConnect.Model;
using Xunit;
using static DataConnect.Tests.ServiceFixture;

namespace DataConnect.Tests
{
    [Collection("service")]
    public class FileTests
    {
        private readonly ServiceFixture service;
        private readonly string user = ServiceFixture.NewUser();
        private readonly DataConnectClient client;
        private readonly DataConnectAsyncClient asyncClient;
        private readonly string folder;

        public FileTests(ServiceFixture service)
        {
            this.service = service;
            client = service.Client(user);
            asyncClient = service.AsyncClient(user);
            folder = client.CreateFolder(new FolderInfo { Name = "files" }).AssetId;
        }

        [Fact]
        public async Task Upload_AppearsInFolderOnlyWhenCompleted()
        {
            var upload = client.GetSecureUploadUrl(new UploadFileInfo { ParentId = folder, FileName = "a.txt" });
            // Completing before any bytes reach the upload URL is refused with 400. The asset
            // stays out of the folder listing until completion succeeds.
            Assert.Equal(400, Assert.Throws<ApiException>(() => client.UploadComplete(upload.UploadUrl)).ErrorCode);
            Assert.Empty(client.ListAssetsInFolder(folder).Assets);
            await Put(upload.UploadUrl, "hello");
            client.UploadComplete(upload.UploadUrl);

            var asyncUpload = await asyncClient.GetSecureUploadUrlAsync(new UploadFileInfo { ParentId = folder, FileName = "b.csv" });
            Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.UploadCompleteAsync(asyncUpload.UploadUrl))).ErrorCode);
            await Put(asyncUpload.UploadUrl, "x,y");
            await asyncClient.UploadCompleteAsync(asyncUpload.UploadUrl);

            var listed = client.ListAssetsInFolder(folder).Assets;
            // Type follows the file extension, and Size is the byte count of the body: "hello" is
            // 5 and "x,y" is 3.
            Assert.Equal(new[] { ("a.txt", "txt", 5L), ("b.csv", "csv", 3L) }, listed.Select(a => (a.Name, a.Type, a.Size.Value)));

            var metadata = new Dictionary<string, object> { ["author"] = "me" };
            var withParameters = client.GetSecureUploadUrl(new UploadFileInfo { ParentId = folder, FileName = "c.txt" });
            await Put(withParameters.UploadUrl, "four");
            // The overload taking UploadCompleteInfo also stores Metadata. It returns the asset
            // named when the URL was issued, at version 1, with size 4 for "four".
            var completed = client.UploadComplete(new UploadCompleteInfo { UploadUrl = withParameters.UploadUrl, Metadata = metadata });
            Assert.Equal((withParameters.AssetId, 1L, 4L), (completed.AssetId, completed.Version.Value, completed.Size.Value));

            var asyncWithParameters = await asyncClient.GetSecureUploadUrlAsync(new UploadFileInfo { ParentId = folder, FileName = "d.txt" });
            await Put(asyncWithParameters.UploadUrl, "five!");
            var asyncCompleted = await asyncClient.UploadCompleteAsync(new UploadCompleteInfo { UploadUrl = asyncWithParameters.UploadUrl, Metadata = metadata });
            Assert.Equal((asyncWithParameters.AssetId, 1L, 5L), (asyncCompleted.AssetId, asyncCompleted.Version.Value, asyncCompleted.Size.Value));
            // Both assets carry the metadata passed at completion, one set through each client.
            var details = client.GetAssetDetailInfos(new List<string> { completed.AssetId, asyncCompleted.AssetId }).Assets;
            Assert.All(details, a => Assert.Equal("me", a.Metadata["author"]));
        }

        [Fact]
        public async Task VersionedUpload_ListsBothVersions()
        {
            string id = await Upload(client, folder, "v.txt", "one");
            // Asking for a versioned URL announces version 2 but doesn't add it: the version list
            // still holds only version 1 until that upload is completed.
            var second = client.GetVersionedUploadUrl(new VersionedUploadFileInfo { AssetId = id });
            Assert.Equal(2, second.Version);
            Assert.Single(client.GetAssetVersions(id).Versions);
            await Put(second.UploadUrl, "second");
            client.UploadComplete(second.UploadUrl);

            var third = await asyncClient.GetVersionedUploadUrlAsync(new VersionedUploadFileInfo { AssetId = id });
            await Put(third.UploadUrl, "3");
            await asyncClient.UploadCompleteAsync(third.UploadUrl);

            var versions = client.GetAssetVersions(id).Versions;
            // Versions are listed oldest first, each with its own size: "one" is 3, "second" is 6
            // and "3" is 1.
            Assert.Equal(new[] { (1L, 3L), (2L, 6L), (3L, 1L) }, versions.Select(v => (v.Version.Value, v.Size.Value)));
            Assert.Equal(3, (await asyncClient.GetAssetVersionsAsync(id)).Versions.Count);
        }

        [Fact]
        public async Task MultipartUpload_JoinsPartsInOrderAndChecksETags()
        {
            var upload = client.InitiateMultipartUpload(new InitiateMultipartUploadInfo { ParentId = folder, FileName = "m.bin", Parts = 2 });
            var eTags = new List<string> { await Put(upload.PresignedUrls[0], "first-"), await Put(upload.PresignedUrls[1], "second") };
            // These are the same two ETags in swapped order, and they must be refused with 400, so
            // order matters and not just membership.
            var wrong = new CompleteMultipartUploadInfo { ETags = new List<string> { eTags[1], eTags[0] } };
            Assert.Equal(400, Assert.Throws<ApiException>(() => client.CompleteMultipartUpload(upload.UploadId, wrong)).ErrorCode);
            var completed = client.CompleteMultipartUpload(upload.UploadId, new CompleteMultipartUploadInfo { ETags = eTags });
            // 12 is "first-" (6 bytes) plus "second" (6 bytes). The download on the next line
            // shows the parts joined in URL order.
            Assert.Equal((upload.AssetId, 12L), (completed.AssetId, completed.Size.Value));
            Assert.Equal("first-second", await Get(client.RequestDirectDownload(upload.AssetId).PresignedUrl));

            var asyncUpload = await asyncClient.InitiateMultipartUploadAsync(new InitiateMultipartUploadInfo { ParentId = folder, FileName = "n.bin", Parts = 2 });
            string first = await Put(asyncUpload.PresignedUrls[0], "a");
            await Put(asyncUpload.PresignedUrls[1], "b");
            // Repeating the first part's ETag in place of the second part's is also refused with
            // 400.
            var asyncWrong = new CompleteMultipartUploadInfo { ETags = new List<string> { first, first } };
            Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.CompleteMultipartUploadAsync(asyncUpload.UploadId, asyncWrong))).ErrorCode);
            // The ETag from the earlier put of part two was never kept, so part two is put again
            // to get one. The size of 2 is "a" plus "b".
            var parts = new CompleteMultipartUploadInfo { ETags = new List<string> { first, await Put(asyncUpload.PresignedUrls[1], "b") } };
            Assert.Equal(2, (await asyncClient.CompleteMultipartUploadAsync(asyncUpload.UploadId, parts)).Size);
        }

        [Fact]
        public async Task VersionedMultipartUpload_MakesNewVersionWithOriginalFilename()
        {
            string id = await Upload(client, folder, "old.txt", "old");
            // The versioned multipart upload hands out a single PresignedUploadUrl rather than a
            // list. It is finished through the same CompleteMultipartUpload call, with one ETag.
            var upload = client.InitiateVersionedMultipartUpload(new InitiateVersionedMultipartUploadRequest { ParentAssetId = folder, AssetId = id, OriginalFilename = "new.txt" });
            var completed = client.CompleteMultipartUpload(upload.UploadId, new CompleteMultipartUploadInfo { ETags = new List<string> { await Put(upload.PresignedUploadUrl, "newer") } });
            // This is version 2 of the existing asset, with size 5 for "newer". The folder still
            // holds one asset, now shown under OriginalFilename.
            Assert.Equal((2L, 5L), (completed.Version.Value, completed.Size.Value));
            Assert.Equal("new.txt", client.ListAssetsInFolder(folder).Assets.Single().Name);

            var asyncUpload = await asyncClient.InitiateVersionedMultipartUploadAsync(new InitiateVersionedMultipartUploadRequest { ParentAssetId = folder, AssetId = id, OriginalFilename = "newest.txt" });
            Assert.True(asyncUpload.SinglePartSizeHint > 0);
            await asyncClient.CompleteMultipartUploadAsync(asyncUpload.UploadId, new CompleteMultipartUploadInfo { ETags = new List<string> { await Put(asyncUpload.PresignedUploadUrl, "3") } });
            // The third version is listed last and carries the newest filename.
            Assert.Equal(("newest.txt", 3L), client.GetAssetVersions(id).Versions.Select(v => (v.Name, v.Version.Value)).Last());
        }

        [Fact]
        public async Task Download_GivesEachVersionsBytes()
        {
            string id = await Upload(client, folder, "d.txt", "version one");
            var second = client.GetVersionedUploadUrl(new VersionedUploadFileInfo { AssetId = id });
            await Put(second.UploadUrl, "version two");
            client.UploadComplete(second.UploadUrl);

            // Direct download serves the latest version, while GetDownloadUrl picks a version by
            // number. Numbers 3 and 0 fall outside the two existing versions and give 404.
            Assert.Equal("version two", await Get(client.RequestDirectDownload(id).PresignedUrl));
            Assert.Equal("version two", await Get((await asyncClient.RequestDirectDownloadAsync(id)).PresignedUrl));
            Assert.Equal("version one", await Get(client.GetDownloadUrl(id, 1).PresignedUrl));
            Assert.Equal("version two", await Get((await asyncClient.GetDownloadUrlAsync(id, 2)).PresignedUrl));
            Assert.Equal(404, Assert.Throws<ApiException>(() => client.GetDownloadUrl(id, 3)).ErrorCode);
            Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.GetDownloadUrlAsync(id, 0))).ErrorCode);

            // The temp file is named after the per-test user. It is deleted between the sync and
            // async downloads, so the second read proves the async call wrote the file.
            string path = Path.Combine(Path.GetTempPath(), user + ".txt");
            client.DownloadAssetToLocalFile(id, path);
            Assert.Equal("version two", File.ReadAllText(path));
            File.Delete(path);
            await asyncClient.DownloadAssetToLocalFileAsync(id, path);
            Assert.Equal("version two", File.ReadAllText(path));
            File.Delete(path);
        }

        [Fact]
        public async Task Metadata_SetsVersionOrLatestAndParserMetadataWithServiceKey()
        {
            string id = await Upload(client, folder, "meta.txt", "m");
            // The asset has a single version, so version 1 is also the latest. Both calls
            // therefore write the same key, and each read checks the value just set.
            client.SetMetadata(id, 1, new Dictionary<string, object> { ["k"] = "v1" });
            Assert.Equal("v1", client.GetAssetDetailInfos(new List<string> { id }).Assets[0].Metadata["k"]);
            await asyncClient.SetMetadataAsync(id, null, new Dictionary<string, object> { ["k"] = "latest" });
            Assert.Equal("latest", (await asyncClient.GetAssetDetailInfosAsync(new List<string> { id })).Assets[0].Metadata["k"]);

            // Keys containing a dot, or starting with $, are refused with 400 by both calls.
            Assert.Equal(400, Assert.Throws<ApiException>(() => client.SetMetadata(id, null, new Dictionary<string, object> { ["a.b"] = 1 })).ErrorCode);
            Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.SetMetadataAsync(id, 1, new Dictionary<string, object> { ["$a"] = 1 }))).ErrorCode);

            client.SetParserMetadata(id, 1, new Dictionary<string, object> { ["pages"] = 3L });
            // The second argument is the asset's parent folder; FolderTests shows that naming a
            // wrong parent gives 404.
            Assert.Equal(3L, client.GetAssetDetailServiceResponse(id, folder).ParserMetadata["pages"]);
            await asyncClient.SetParserMetadataAsync(id, null, new Dictionary<string, object> { ["pages"] = 4L });
            Assert.Equal(4L, (await asyncClient.GetAssetDetailServiceResponseAsync(id, folder)).ParserMetadata["pages"]);

            var parser = new Dictionary<string, object> { ["pages"] = 5L };
            // Clients built here with a second argument (the user id, or "other") are refused with
            // 403. The fixture's one-argument clients above succeed with the same call.
            Assert.Equal(403, Assert.Throws<ApiException>(() => service.Client(user, user).SetParserMetadata(id, 1, parser)).ErrorCode);
            Assert.Equal(403, (await Assert.ThrowsAsync<ApiException>(() => service.AsyncClient(user, "other").SetParserMetadataAsync(id, 1, parser))).ErrorCode);
        }
    }
}
