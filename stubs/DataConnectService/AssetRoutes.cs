// Stand-in for the remote document service: the asset routes (folders, listings, details,
// modify and delete).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SYSADEX.SDK.DataConnect.Model;
using static DataConnectService.Program;

namespace DataConnectService
{
    public static class AssetRoutes
    {
        private const string V2 = "/dhap/dmsvc/api/external/v2/assetservice";
        private const string V3 = "/dhap/dm/svc/api/v3/user/assets";

        public static void Map(WebApplication app, Store store)
        {
            app.MapPost(V2 + "/assets/createFolder", async (HttpContext context) =>
            {
                var folderInfo = await Read<FolderInfo>(context.Request);
                var folder = store.Create(store.User(context), folderInfo.ParentId, folderInfo.Name, "folder");
                return Json(new CreateFolderResponse { AssetId = folder.Id, Name = folder.Name, ParentId = folder.ParentId });
            });

            app.MapGet(V2 + "/assets/list", (HttpContext context) =>
                Json(new AssetResponse { Assets = store.Children(store.Root(store.User(context))).Select(a => store.Info(a)).ToList() }));

            app.MapGet(V2 + "/assets/list/{folderId}", (HttpContext context, string folderId) =>
                Json(new AssetResponse { Assets = store.Children(store.Reach(store.User(context), folderId)).Select(a => store.Info(a)).ToList() }));

            app.MapGet(V3, (HttpContext context) =>
            {
                string user = store.User(context);
                var shared = store.Assets.Values.Where(a => Store.Listed(a) && a.SharedWith.Contains(user));
                return Json(new RootAssetResponse { Assets = shared.Prepend(store.Root(user)).Select(a => store.Info(a)).ToList() });
            });

            app.MapPost(V2 + "/assets/paginatedList", async (HttpContext context) =>
            {
                string user = store.User(context);
                var request = await Read<PaginatedAssetRequestInfo>(context.Request);
                var folders = string.IsNullOrEmpty(request.FolderId) || request.FolderId == "root"
                    ? new[] { store.Root(user) }
                    : request.FolderId.Split(',').Select(id => store.Reach(user, id)).ToArray();
                var assets = folders.SelectMany(store.Children).Select(a => store.Info(a))
                    .Where(a => request.Type == null || Regex.IsMatch(a.Type ?? "", "^" + Regex.Escape(request.Type).Replace("\\*", ".*") + "$"))
                    .Where(a => request.Types == null || request.Types.Contains(a.Type));
                var sorted = request.OrderBy switch
                {
                    "name" => Sort(assets, a => a.Name, StringComparer.Ordinal, request.Descending),
                    "nameCaseInsensitive" => Sort(assets, a => a.Name, StringComparer.OrdinalIgnoreCase, request.Descending),
                    "uploadDateUtc" => Sort(assets, a => a.UploadDateUtc, Comparer<DateTime?>.Default, request.Descending),
                    _ => Sort(assets, a => a.LastUpdatedUtc, Comparer<DateTime?>.Default, request.Descending)
                };
                int start = sorted.FindIndex(a => a.AssetId == request.LastEvaluatedKey) + 1;
                int limit = request.Limit <= 0 ? 20 : request.Limit;
                var page = sorted.Skip(start).Take(limit).ToList();
                return Json(new PaginatedAssetResponse
                {
                    Assets = page,
                    LastEvaluatedKey = start + limit < sorted.Count ? page.Last().AssetId : null
                });
            });

            app.MapGet(V3 + "/details", (HttpContext context) =>
            {
                string user = store.User(context);
                var ids = ((string) context.Request.Query["assetId"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
                return Json(new AssetDetailInfos { Assets = ids.Select(id => store.Info(store.Reach(user, id))).ToList() });
            });

            app.MapGet(V2 + "/{assetId}/assetDetailInfo", (HttpContext context, string assetId) =>
                Json(Detail(store, store.Reach(store.User(context), assetId), context.Request.Query["parentAssetId"])));

            app.MapPost(V3 + "/{assetId}", async (HttpContext context, string assetId) =>
            {
                var asset = store.Reach(store.User(context), assetId);
                var changes = await Read<Dictionary<string, object>>(context.Request);
                var unknown = changes.Keys.Except(new[] { "name", "visibility", "type" }).FirstOrDefault();
                if (unknown != null)
                {
                    throw new ServiceError(400, $"{unknown} can't be modified");
                }
                string name = changes.ContainsKey("name") ? (string) changes["name"] : asset.Name;
                if (asset.Versions.Count > 0 && !changes.ContainsKey("type") && Store.Extension(name) != asset.Type)
                {
                    throw new ServiceError(400, "a new extension needs a new type");
                }
                asset.Name = name;
                asset.Visibility = changes.ContainsKey("visibility") ? (string) changes["visibility"] : asset.Visibility;
                asset.Type = changes.ContainsKey("type") ? (string) changes["type"] : asset.Type;
                asset.Updated = DateTime.UtcNow;
                return Json(store.Info(asset));
            });

            app.MapDelete(V2 + "/assets/{assetId}", (HttpContext context, string assetId) =>
            {
                var asset = store.Reach(store.User(context), assetId);
                if (store.Children(asset).Any())
                {
                    throw new ServiceError(409, "the folder has children");
                }
                asset.Archived = true;
                return Json(new AssetDeleteResponse { AssetId = asset.Id, Status = "archived" });
            });
        }

        /// <summary>
        /// The asset's details; 404 unless parentAssetId is its parent.
        /// </summary>
        public static AssetDetailServiceResponse Detail(Store store, Asset asset, string parentAssetId)
        {
            if (asset.ParentId != (string.IsNullOrEmpty(parentAssetId) ? null : parentAssetId))
            {
                throw new ServiceError(404, $"{asset.Id} is not in {parentAssetId}");
            }
            return new AssetDetailServiceResponse
            {
                Asset = store.Info(asset),
                HasChildren = store.Children(asset).Any(),
                ParserMetadata = asset.Latest?.ParserMetadata
            };
        }

        private static List<AssetInfo> Sort<TKey>(IEnumerable<AssetInfo> assets, Func<AssetInfo, TKey> key, IComparer<TKey> comparer, bool descending) =>
            (descending
                ? assets.OrderByDescending(key, comparer).ThenByDescending(a => a.AssetId, StringComparer.Ordinal)
                : assets.OrderBy(key, comparer).ThenBy(a => a.AssetId, StringComparer.Ordinal)).ToList();
    }
}
