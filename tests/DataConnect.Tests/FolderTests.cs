/*
 * Exercises folder listing, creation, paging, details, renaming and deletion through both the sync
 * and async clients. Each test instance gets a fresh user, whose single root folder is returned by
 * ListRootFolders. Folders created without a ParentId land in that root, as the root listings in
 * the rename and delete tests show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.DataConnect;
using SYSADEX.SDK.DataConnect.Model;
using Xunit;

namespace DataConnect.Tests
{
    [Collection("service")]
    public class FolderTests
    {
        private readonly ServiceFixture service;
        private readonly DataConnectClient client;
        private readonly DataConnectAsyncClient asyncClient;

        public FolderTests(ServiceFixture service)
        {
            this.service = service;
            string user = ServiceFixture.NewUser();
            client = service.Client(user);
            asyncClient = service.AsyncClient(user);
        }

        /// <summary>
        /// Names keeps the order the service returned, so the assertions that use it also check
        /// ordering.
        /// </summary>
        private static List<string> Names(IEnumerable<AssetInfo> assets) => assets.Select(a => a.Name).ToList();

        [Fact]
        public async Task CreateFolder_InRootAndInFolder_IsListed()
        {
            // A fresh user has exactly one root folder, and both clients report the same id for
            // it.
            string rootId = client.ListRootFolders().Assets.Single().AssetId;
            Assert.Equal(rootId, (await asyncClient.ListRootFoldersAsync()).Assets.Single().AssetId);

            var top = client.CreateFolder(new FolderInfo { Name = "top", ParentId = rootId });
            var inner = await asyncClient.CreateFolderAsync(new FolderInfo { Name = "inner", ParentId = top.AssetId });
            var topAsync = await asyncClient.CreateFolderAsync(new FolderInfo { Name = "top2", ParentId = rootId });

            Assert.Equal(rootId, top.ParentId);
            Assert.Equal(new[] { "top", "top2" }, Names(client.ListAssetsInRootFolder().Assets));
            Assert.Equal(new[] { "top", "top2" }, Names((await asyncClient.ListAssetsInRootFolderAsync()).Assets));
            Assert.Equal(inner.AssetId, client.ListAssetsInFolder(top.AssetId).Assets.Single().AssetId);
            Assert.Equal(inner.AssetId, (await asyncClient.ListAssetsInFolderAsync(top.AssetId)).Assets.Single().AssetId);
            // Nothing was created under top2, so its listing is empty.
            Assert.Empty(client.ListAssetsInFolder(topAsync.AssetId).Assets);
        }

        [Fact]
        public async Task ListPaginatedAssets_WalksEveryPageOnceAndFiltersAndOrders()
        {
            string folder = client.CreateFolder(new FolderInfo { Name = "paged" }).AssetId;
            foreach (var (name, type) in new[] { ("a", "doc"), ("B", "docx"), ("c", "pdf"), ("d", "doc"), ("e", "folder") })
            {
                string id = client.CreateFolder(new FolderInfo { Name = name, ParentId = folder }).AssetId;
                // ModifyAsset accepts "type", and the type filters below rely on it. Other keys,
                // such as owner, get 400 in the rename test.
                client.ModifyAsset(id, new Dictionary<string, object> { ["type"] = type });
            }

            var seen = new List<string>();
            string key = null;
            int pages = 0;
            // Even pages come from the sync client and odd pages from the async one, each fed the
            // previous LastEvaluatedKey, so the key must work across both clients. A null key ends
            // the walk.
            do
            {
                var page = pages % 2 == 0
                    ? client.ListPaginatedAssets(folder, key, "name", 2)
                    : await asyncClient.ListPaginatedAssetsAsync(folder, key, "name", 2);
                seen.AddRange(Names(page.Assets));
                key = page.LastEvaluatedKey;
                pages++;
            } while (key != null);
            // "name" sorts by ordinal order, where uppercase "B" comes before "a". Five names at 2
            // per page give pages of 2, 2 and 1, hence 3 pages.
            Assert.Equal(new[] { "B", "a", "c", "d", "e" }, seen);
            Assert.Equal(3, pages);

            // "doc*" matches doc and docx but not pdf or folder, and nameCaseInsensitive puts a
            // before B. A limit of 0 returns all three matches here.
            Assert.Equal(new[] { "a", "B", "d" }, Names(client.ListPaginatedAssets(folder, null, "doc*", "nameCaseInsensitive", 0).Assets));
            Assert.Equal(new[] { "a", "B", "d" }, Names((await asyncClient.ListPaginatedAssetsAsync(folder, null, "doc*", "nameCaseInsensitive", 0)).Assets));
            // The trailing true reverses the order, so with "*" and a limit of 3 the highest names
            // come back: e, d, c.
            Assert.Equal(new[] { "e", "d", "c" }, Names(client.ListPaginatedAssets(folder, null, "*", "name", 3, true).Assets));
            // A type list matches exactly, so B (docx) drops out. Descending order with a limit of
            // 2 takes d and c from a, c, d.
            Assert.Equal(new[] { "d", "c" }, Names((await asyncClient.ListPaginatedAssetsAsync(folder, null, new List<string> { "doc", "pdf" }, "name", 2, true)).Assets));
            Assert.Equal(new[] { "a", "c", "d" }, Names(client.ListPaginatedAssets(folder, null, new List<string> { "doc", "pdf" }, "nameCaseInsensitive", 0, false).Assets));
        }

        [Fact]
        public async Task AssetDetails_ForSeveralIds_TellChildrenAndCheckParent()
        {
            var parent = client.CreateFolder(new FolderInfo { Name = "parent" });
            var child = client.CreateFolder(new FolderInfo { Name = "child", ParentId = parent.AssetId });

            var ids = new List<string> { parent.AssetId, child.AssetId };
            // Details come back in the order the ids were asked for.
            Assert.Equal(new[] { "parent", "child" }, Names(client.GetAssetDetailInfos(ids).Assets));
            Assert.Equal(new[] { "parent", "child" }, Names((await asyncClient.GetAssetDetailInfosAsync(ids)).Assets));

            // HasChildren is true for the folder holding child and false for the empty child.
            Assert.True(client.GetAssetDetailServiceResponse(parent.AssetId, parent.ParentId).HasChildren);
            var childDetail = await asyncClient.GetAssetDetailServiceResponseAsync(child.AssetId, parent.AssetId);
            Assert.False(childDetail.HasChildren);
            Assert.Equal("child", childDetail.Asset.Name);

            // The second argument must be the asset's actual parent. Passing the asset itself, or
            // the root instead of parent, gives 404.
            Assert.Equal(404, Assert.Throws<ApiException>(() => client.GetAssetDetailServiceResponse(child.AssetId, child.AssetId)).ErrorCode);
            Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.GetAssetDetailServiceResponseAsync(child.AssetId, parent.ParentId))).ErrorCode);
        }

        [Fact]
        public async Task ModifyAsset_RenamesAndRefusesOtherKeys()
        {
            string id = client.CreateFolder(new FolderInfo { Name = "old" }).AssetId;

            // Renaming returns the updated asset, and the root listing shows the new name.
            Assert.Equal("new", client.ModifyAsset(id, new Dictionary<string, object> { ["name"] = "new" }).Name);
            Assert.Equal(new[] { "new" }, Names(client.ListAssetsInRootFolder().Assets));
            Assert.Equal("newer", (await asyncClient.ModifyAssetAsync(id, new Dictionary<string, object> { ["name"] = "newer" })).Name);
            Assert.Equal(new[] { "newer" }, Names((await asyncClient.ListAssetsInRootFolderAsync()).Assets));

            var owner = new Dictionary<string, object> { ["owner"] = "someone" };
            // Keys other than name and type, such as owner, get 400 from both clients.
            Assert.Equal(400, Assert.Throws<ApiException>(() => client.ModifyAsset(id, owner)).ErrorCode);
            Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.ModifyAssetAsync(id, owner))).ErrorCode);
        }

        [Fact]
        public async Task DeleteAsset_ArchivesEmptyFolderAndRefusesOneWithChildren()
        {
            var parent = client.CreateFolder(new FolderInfo { Name = "parent" });
            var first = client.CreateFolder(new FolderInfo { Name = "first", ParentId = parent.AssetId });
            var second = client.CreateFolder(new FolderInfo { Name = "second", ParentId = parent.AssetId });

            // A folder that still has children can't be deleted and gives 409 from both clients.
            Assert.Equal(409, Assert.Throws<ApiException>(() => client.DeleteAsset(parent.AssetId)).ErrorCode);
            Assert.Equal(409, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.DeleteAssetAsync(parent.AssetId))).ErrorCode);

            // Deleting an empty folder returns that folder's own id.
            Assert.Equal(first.AssetId, client.DeleteAsset(first.AssetId).AssetId);
            Assert.Equal(second.AssetId, (await asyncClient.DeleteAssetAsync(second.AssetId)).AssetId);
            Assert.Empty(client.ListAssetsInFolder(parent.AssetId).Assets);
            // Neither the plain listing nor a page shows the deleted folders.
            Assert.Empty((await asyncClient.ListPaginatedAssetsAsync(parent.AssetId, null, null, 0)).Assets);

            client.DeleteAsset(parent.AssetId);
            Assert.Empty(client.ListAssetsInRootFolder().Assets);
            // Once deleted, the parent is gone from the root listing, and listing its contents
            // gives 404.
            Assert.Equal(404, Assert.Throws<ApiException>(() => client.ListAssetsInFolder(parent.AssetId)).ErrorCode);
        }
    }
}
