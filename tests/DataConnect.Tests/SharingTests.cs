/*
 * Checks sharing, asset trees, paths to the root and app links against the in-process service that
 * ServiceFixture starts once for the "service" collection. Each test gets two fresh users, each
 * with a sync and an async client. The owner builds folders and files, then the tests check what
 * the owner and the second user see or may do. Rejections come back as ApiException, with the HTTP
 * status in ErrorCode.
 */
using System.Collections.Generic;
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
    public class SharingTests
    {
        /// <summary>
        /// NewUser gives new ids for each test, so root listings hold no assets from other tests.
        /// Bob's root lists only his own root folder until something is shared with him.
        /// </summary>
        private readonly string user = NewUser(), bob = NewUser();
        private readonly DataConnectClient client, bobClient;
        private readonly DataConnectAsyncClient asyncClient, bobAsyncClient;

        public SharingTests(ServiceFixture service)
        {
            client = service.Client(user);
            asyncClient = service.AsyncClient(user);
            bobClient = service.Client(bob);
            bobAsyncClient = service.AsyncClient(bob);
        }

        [Fact]
        public async Task Share_LetsTheUserReadUntilUnshared()
        {
            var folder = client.CreateFolder(new FolderInfo { Name = "shared" });
            var asyncFolder = client.CreateFolder(new FolderInfo { Name = "shared async" });
            var ids = new List<string> { folder.AssetId };

            client.ShareWithUser(folder.AssetId, bob);
            await asyncClient.ShareWithUserAsync(asyncFolder.AssetId, bob);
            // Bob's root listing starts with his own root, named after his user id, and then both
            // shared folders. It covers folders shared by both the sync and the async call.
            Assert.Equal(new[] { bob, "shared", "shared async" }, bobClient.ListRootFolders().Assets.Select(a => a.Name));
            Assert.Equal("shared", bobClient.GetAssetDetailInfos(ids).Assets.Single().Name);
            Assert.Equal("shared async", (await bobAsyncClient.GetAssetDetailServiceResponseAsync(asyncFolder.AssetId, asyncFolder.ParentId)).Asset.Name);
            // Sharing gives read access only. Sharing onward or unsharing as Bob gets 403.
            Assert.Equal(403, Assert.Throws<ApiException>(() => bobClient.ShareWithUser(folder.AssetId, NewUser())).ErrorCode);
            Assert.Equal(403, (await Assert.ThrowsAsync<ApiException>(() => bobAsyncClient.UnshareWithUserAsync(folder.AssetId, bob))).ErrorCode);

            client.UnshareWithUser(folder.AssetId, bob);
            await asyncClient.UnshareWithUserAsync(asyncFolder.AssetId, bob);
            // Once unshared, reading details or listing the folder gives 403 rather than an empty
            // result.
            Assert.Equal(403, Assert.Throws<ApiException>(() => bobClient.GetAssetDetailInfos(ids)).ErrorCode);
            Assert.Equal(403, (await Assert.ThrowsAsync<ApiException>(() => bobAsyncClient.ListAssetsInFolderAsync(asyncFolder.AssetId))).ErrorCode);
            Assert.Single(bobClient.ListRootFolders().Assets);
        }

        [Fact]
        public async Task AssetTree_GivesRootChildrenOrAllDescendantsFilteredByType()
        {
            var top = client.CreateFolder(new FolderInfo { Name = "top" });
            var inner = client.CreateFolder(new FolderInfo { Name = "inner", ParentId = top.AssetId });
            await Upload(client, inner.AssetId, "deep.txt", "d");
            await Upload(client, top.AssetId, "shallow.pdf", "s");
            await Upload(client, null, "loose.txt", "l");

            // A null id means the user's root. Top was made without a parent, so its ParentId is
            // the root id. Only the root's direct children come back, so top's Children is null.
            var root = client.GetAssetTree(null);
            Assert.Equal(top.ParentId, root.AssetId);
            Assert.Equal(new[] { "top", "loose.txt" }, root.Children.Select(c => c.Name));
            Assert.Null(root.Children[0].Children);
            // The "txt" filter keeps loose.txt and drops the folder top.
            Assert.Equal(new[] { "loose.txt" }, (await asyncClient.GetAssetTreeAsync(new List<string> { "txt" })).Children.Select(c => c.Name));

            // With a folder id and an empty type list, all descendants come back, so inner holds
            // deep.txt.
            var tree = client.GetAssetTree(top.AssetId, new List<string>());
            Assert.Equal(new[] { "inner", "shallow.pdf" }, tree.Children.Select(c => c.Name));
            Assert.Equal("deep.txt", tree.Children[0].Children.Single().Name);
            // "folder" and "pdf" keep inner and shallow.pdf. Inner's Children is empty, not null,
            // because deep.txt fails the filter.
            var folders = await asyncClient.GetAssetTreeAsync(top.AssetId, new List<string> { "folder", "pdf" });
            Assert.Equal(new[] { "inner", "shallow.pdf" }, folders.Children.Select(c => c.Name));
            Assert.Empty(folders.Children[0].Children);
            // "txt" alone drops inner even though it contains deep.txt, so no child of top is
            // left.
            Assert.Empty((await asyncClient.GetAssetTreeAsync(top.AssetId, new List<string> { "txt" })).Children);
        }

        [Fact]
        public async Task PathToRoot_RunsFromRootToTheAsset()
        {
            var first = client.CreateFolder(new FolderInfo { Name = "first" });
            var second = client.CreateFolder(new FolderInfo { Name = "second", ParentId = first.AssetId });
            string file = await Upload(client, second.AssetId, "file.txt", "f");

            // The path starts at the user's root, which is named after the user id, and ends at
            // the file.
            var expected = new[] { (first.ParentId, user), (first.AssetId, "first"), (second.AssetId, "second"), (file, "file.txt") };
            Assert.Equal(expected, client.GetPathToRoot(file).Select(b => (b.AssetId, b.Name)));
            Assert.Equal(expected, (await asyncClient.GetPathToRootAsync(file)).Select(b => (b.AssetId, b.Name)));

            client.ShareWithUser(second.AssetId, bob);
            // Bob's path starts at the shared folder, the highest point he can read.
            Assert.Equal(new[] { "second", "file.txt" }, bobClient.GetPathToRoot(file).Select(b => b.Name));
        }

        [Fact]
        public async Task AppLink_NeedsActionAndKnownTargets()
        {
            string target = client.CreateFolder(new FolderInfo { Name = "target" }).AssetId;
            var request = new CreateAppLinkRequestInfo { Action = "open", AppTemplate = "viewer", TargetAssetIds = new List<string> { target } };

            var link = client.CreateAppLink(request);
            Assert.False(string.IsNullOrEmpty(link.LinkKey));
            // The link expires about an hour after creation; a minute either way is allowed.
            Assert.InRange(link.ExpiresUtc.Value, System.DateTime.UtcNow.AddMinutes(59), System.DateTime.UtcNow.AddMinutes(61));
            // Each call makes a new key, even for the same request.
            Assert.NotEqual(link.LinkKey, (await asyncClient.CreateAppLinkAsync(request)).LinkKey);

            request.Action = null;
            Assert.Equal(400, Assert.Throws<ApiException>(() => client.CreateAppLink(request)).ErrorCode);
            request.Action = "open";
            // One unknown id among known targets is enough for a 404.
            request.TargetAssetIds.Add("unknown");
            Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.CreateAppLinkAsync(request))).ErrorCode);
        }
    }
}
