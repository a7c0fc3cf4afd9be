/*
 * Covers projects and quotas with a fresh user and bob per test, plus a stranger with no access:
 * creation, locking, size, permissions, usage, and two calls refused to clients built with a
 * second argument. Bob reaches the user's projects only through ShareWithUser, either on the
 * folder holding a project or on the project itself. The assertions show which calls that sharing
 * opens to him and which still give 403 or 409.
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
    public class ProjectTests
    {
        private readonly ServiceFixture service;
        private readonly string user = NewUser(), bob = NewUser();
        private readonly DataConnectClient client, bobClient, stranger;
        private readonly DataConnectAsyncClient asyncClient, bobAsyncClient;

        public ProjectTests(ServiceFixture service)
        {
            this.service = service;
            client = service.Client(user);
            asyncClient = service.AsyncClient(user);
            bobClient = service.Client(bob);
            bobAsyncClient = service.AsyncClient(bob);
            stranger = service.Client(NewUser());
        }

        [Fact]
        public async Task Project_IsListedLockedReleasedSizedAndPermitted()
        {
            string folder = client.CreateFolder(new FolderInfo { Name = "work" }).AssetId;
            var project = client.CreateProject(new CreateProjectInfo { Name = "p1", ParentId = folder });
            var asyncProject = await asyncClient.CreateProjectAsync(new CreateProjectInfo { Name = "p2", ParentId = folder });
            // Projects are listed in their parent folder with type "project", in creation order.
            Assert.Equal(new[] { (project.AssetId, "project"), (asyncProject.AssetId, "project") },
                client.ListAssetsInFolder(folder).Assets.Select(a => (a.AssetId, a.Type)));
            // Sharing the folder is what lets bob reach the project inside it for the lock and
            // permission checks below.
            client.ShareWithUser(folder, bob);

            Assert.False(client.GetProjectStatus(project.AssetId).Locked);
            client.LockAsset(project.AssetId);
            Assert.Equal((true, user), (client.GetProjectStatus(project.AssetId).Locked, client.GetProjectStatus(project.AssetId).LockedBy));
            // While the user holds the lock, bob can neither take it nor release it; both give
            // 409.
            Assert.Equal(409, Assert.Throws<ApiException>(() => bobClient.LockAsset(project.AssetId)).ErrorCode);
            Assert.Equal(409, (await Assert.ThrowsAsync<ApiException>(() => bobAsyncClient.LockAssetAsync(project.AssetId))).ErrorCode);
            Assert.Equal(409, Assert.Throws<ApiException>(() => bobClient.ReleaseAsset(project.AssetId)).ErrorCode);
            client.ReleaseAsset(project.AssetId);
            Assert.False((await asyncClient.GetProjectStatusAsync(project.AssetId)).Locked);
            // After the user releases it, bob can lock it, and LockedBy reports bob to the user.
            await bobAsyncClient.LockAssetAsync(project.AssetId);
            Assert.Equal(bob, (await asyncClient.GetProjectStatusAsync(project.AssetId)).LockedBy);
            await bobAsyncClient.ReleaseAssetAsync(project.AssetId);
            Assert.False(client.GetProjectStatus(project.AssetId).Locked);

            client.SetSize(project.AssetId, 1000);
            await asyncClient.SetSizeAsync(asyncProject.AssetId, 2000);
            Assert.Equal(new long?[] { 1000, 2000 }, client.GetAssetDetailInfos(new List<string> { project.AssetId, asyncProject.AssetId }).Assets.Select(a => a.Size));
            // A negative size is refused with 400 by both clients.
            Assert.Equal(400, Assert.Throws<ApiException>(() => client.SetSize(project.AssetId, -1)).ErrorCode);
            Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => asyncClient.SetSizeAsync(project.AssetId, -1))).ErrorCode);

            // The owner's permission list holds 6 distinct values, while bob, through the shared
            // folder, gets only Read and Export. The stranger gets 403.
            Assert.Equal(6, client.GetProjectPermission(project.AssetId).Permissions.Distinct().Count());
            Assert.Equal(new[] { DmPermissionEnum.Read, DmPermissionEnum.Export }, (await bobAsyncClient.GetProjectPermissionAsync(project.AssetId)).Permissions);
            Assert.Equal(403, Assert.Throws<ApiException>(() => stranger.GetProjectPermission(project.AssetId)).ErrorCode);
        }

        [Fact]
        public async Task Usage_CountsOwnFilesAndProjects_GroupUsageOnlyForMembers()
        {
            await Upload(client, null, "a.txt", "12345");
            var project = client.CreateProject(new CreateProjectInfo { Name = "p" });
            client.SetSize(project.AssetId, 700);
            var bobProject = bobClient.CreateProject(new CreateProjectInfo { Name = "shared" });
            bobClient.SetSize(bobProject.AssetId, 300);
            bobClient.ShareWithUser(bobProject.AssetId, user);

            var usage = client.GetUsage();
            // Quota is 10 × 1024³ bytes. Used is 5, the bytes of "12345", so the 700 set on the
            // project isn't counted in it.
            Assert.Equal((10737418240L, 5L), (usage.Quota, usage.Used));
            // Groups maps each project the user owns, or has been shared, to the size set on it.
            Assert.Equal(new Dictionary<string, long> { [project.AssetId] = 700, [bobProject.AssetId] = 300 }, usage.Groups);
            Assert.Equal(usage.Groups, (await asyncClient.GetUsageAsync()).Groups);

            // The user can reach bob's shared project and reads its 300. Bob has no share on the
            // user's project and gets 403.
            Assert.Equal(300, client.GetGroupUsage(bobProject.AssetId).Used);
            Assert.Equal(700, (await asyncClient.GetGroupUsageAsync(project.AssetId)).Used);
            Assert.Equal(403, Assert.Throws<ApiException>(() => bobClient.GetGroupUsage(project.AssetId)).ErrorCode);
            Assert.Equal(403, (await Assert.ThrowsAsync<ApiException>(() => bobAsyncClient.GetGroupUsageAsync(project.AssetId))).ErrorCode);
        }

        [Fact]
        public async Task DocumentLibrary_TakesOnlyTheServiceKey()
        {
            await Upload(client, null, "lib.txt", "abc");
            string root = client.ListRootFolders().Assets.Single().AssetId;

            var library = client.GetDocumentLibrary(user);
            // The library is the user's root folder, and its quota counts the 3 bytes of "abc".
            Assert.Equal((root, 3L), (library.Asset.AssetId, library.Quota.Used));
            Assert.Equal(root, (await asyncClient.GetDocumentLibraryAsync(user)).Asset.AssetId);
            // A client built with a second argument is refused with 403, through either client
            // type.
            Assert.Equal(403, Assert.Throws<ApiException>(() => service.Client(user, user).GetDocumentLibrary(user)).ErrorCode);
            Assert.Equal(403, (await Assert.ThrowsAsync<ApiException>(() => service.AsyncClient(user, user).GetDocumentLibraryAsync(user))).ErrorCode);
        }

        [Fact]
        public async Task SystemAssetDetail_TakesOnlyTheServiceKey()
        {
            var folder = client.CreateFolder(new FolderInfo { Name = "sys" });

            // The arguments here are parent first and then asset, the reverse of
            // GetAssetDetailServiceResponse. folder.ParentId is the root, since the folder was
            // created without one.
            Assert.Equal("sys", client.GetAssetDetailServiceResponseSystemApi(folder.ParentId, folder.AssetId).Asset.Name);
            Assert.Equal("sys", (await asyncClient.GetAssetDetailServiceResponseSystemApiAsync(folder.ParentId, folder.AssetId)).Asset.Name);
            Assert.Equal(403, Assert.Throws<ApiException>(() => service.Client(user, user).GetAssetDetailServiceResponseSystemApi(folder.ParentId, folder.AssetId)).ErrorCode);
            Assert.Equal(403, (await Assert.ThrowsAsync<ApiException>(() => service.AsyncClient(user, user).GetAssetDetailServiceResponseSystemApiAsync(folder.ParentId, folder.AssetId))).ErrorCode);
        }
    }
}
