// Stand-in for the remote document service: the projectservice and quota routes, and the
// service-only document library and system asset routes.
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SYSADEX.SDK.DataConnect.Model;
using static DataConnectService.Program;

namespace DataConnectService
{
    public static class ProjectRoutes
    {
        private const string Projects = "/dhap/dmsvc/api/external/v2/projectservice";
        private const string Quota = "/dhap/dmsvc/api/quota/v2/usage";

        public static void Map(WebApplication app, Store store)
        {
            app.MapPost(Projects + "/createProject", async (HttpContext context) =>
            {
                var info = await Read<CreateProjectInfo>(context.Request);
                var project = store.Create(store.User(context), info.ParentId, info.Name, "project");
                return Json(new ProjectInfo { AssetId = project.Id, Name = project.Name, ParentId = project.ParentId });
            });

            app.MapGet(Projects + "/{assetId}/getProjectStatus", (HttpContext context, string assetId) =>
            {
                var project = store.Reach(store.User(context), assetId);
                return Json(new ProjectStatusResponse { AssetId = project.Id, Locked = project.LockedBy != null, LockedBy = project.LockedBy });
            });

            app.MapPost(Projects + "/{assetId}/lock", (HttpContext context, string assetId) =>
            {
                Unlocked(store, context, assetId).LockedBy = store.User(context);
            });

            app.MapPost(Projects + "/{assetId}/release", (HttpContext context, string assetId) =>
            {
                Unlocked(store, context, assetId).LockedBy = null;
            });

            app.MapPut(Projects + "/{assetId}/size", async (HttpContext context, string assetId) =>
            {
                var project = store.Reach(store.User(context), assetId);
                long? size = await Read<long?>(context.Request);
                if (size == null || size < 0)
                {
                    throw new ServiceError(400, "the size must be a number, not negative");
                }
                project.Size = size;
                project.Updated = DateTime.UtcNow;
            });

            app.MapGet(Projects + "/{assetId}/getProjectPermission", (HttpContext context, string assetId) =>
            {
                string user = store.User(context);
                var project = store.Reach(user, assetId);
                var permissions = project.Owner == user
                    ? new List<DmPermissionEnum> { DmPermissionEnum.Delete, DmPermissionEnum.Export, DmPermissionEnum.Import, DmPermissionEnum.Read, DmPermissionEnum.Share, DmPermissionEnum.Write }
                    : new List<DmPermissionEnum> { DmPermissionEnum.Read, DmPermissionEnum.Export };
                return Json(new ProjectPermissionsResponse { AssetId = project.Id, Permissions = permissions });
            });

            app.MapGet(Quota, (HttpContext context) => Json(store.Usage(store.User(context))));

            app.MapGet(Quota + "/group/{groupId}", (HttpContext context, string groupId) =>
                Json(new UserQuotaInfo { Quota = store.Quota, Used = store.Reach(store.User(context), groupId).Size ?? 0 }));

            app.MapGet("/dhap/dmsvc/api/external/v2/assetservice/users/{principalId}/library", (HttpContext context, string principalId) =>
            {
                store.Service(context);
                return Json(new DocumentLibraryResponse { Asset = store.Info(store.Root(principalId)), Quota = store.Usage(principalId) });
            });

            app.MapGet("/dhap/dm/svc/api/v3/system/assets/{parentAssetId}/assets/{assetId}", (HttpContext context, string parentAssetId, string assetId) =>
            {
                store.Service(context);
                return Json(AssetRoutes.Detail(store, store.Get(assetId), parentAssetId));
            });
        }

        /// <summary>
        /// The project, unless another user holds its lock: 409.
        /// </summary>
        private static Asset Unlocked(Store store, HttpContext context, string assetId)
        {
            string user = store.User(context);
            var project = store.Reach(user, assetId);
            if (project.LockedBy != null && project.LockedBy != user)
            {
                throw new ServiceError(409, $"locked by {project.LockedBy}");
            }
            return project;
        }
    }
}
