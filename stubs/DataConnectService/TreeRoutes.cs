// Stand-in for the remote document service: the externaljs routes (tree, sharing, path to root),
// the v3 asset tree and app links.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SYSADEX.SDK.DataConnect.Model;
using static DataConnectService.Program;

namespace DataConnectService
{
    public static class TreeRoutes
    {
        private const string Js = "/dhap/dmsvc/api/externaljs/v1/assets";
        private const string V3 = "/dhap/dm/svc/api/v3/user/assets";

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(Js + "/tree", (HttpContext context) =>
                Json(Tree(store, store.Root(store.User(context)), Types(context), 1)));

            app.MapGet(V3 + "/{assetId}/tree", (HttpContext context, string assetId) =>
                Json(Tree(store, store.Reach(store.User(context), assetId), Types(context), int.MaxValue)));

            app.MapGet(Js + "/getPathToRoot/{assetId}", (HttpContext context, string assetId) =>
            {
                string user = store.User(context);
                var path = new List<Breadcrumb>();
                for (var a = store.Reach(user, assetId); a != null; a = a.ParentId == null ? null : store.Assets[a.ParentId])
                {
                    if (!store.Reaches(user, a))
                    {
                        break;
                    }
                    path.Insert(0, new Breadcrumb { AssetId = a.Id, Name = a.Name });
                }
                return Json(path);
            });

            app.MapPost(Js + "/share/{assetId}", (HttpContext context, string assetId) =>
            {
                Shared(store, context, assetId, out string shareWith).SharedWith.Add(shareWith);
            });

            app.MapDelete(Js + "/share/{assetId}", (HttpContext context, string assetId) =>
            {
                Shared(store, context, assetId, out string shareWith).SharedWith.Remove(shareWith);
            });

            app.MapPost(V3 + "/appLinks", async (HttpContext context) =>
            {
                string user = store.User(context);
                var request = await Read<CreateAppLinkRequestInfo>(context.Request);
                if (string.IsNullOrEmpty(request.Action) || string.IsNullOrEmpty(request.AppTemplate))
                {
                    throw new ServiceError(400, "action and appTemplate are required");
                }
                foreach (string id in request.TargetAssetIds ?? new List<string>())
                {
                    store.Reach(user, id);
                }
                return Json(new CreateAppLinkResponseInfo { LinkKey = Store.NewToken(), ExpiresUtc = DateTime.UtcNow.AddHours(1) });
            });
        }

        private static List<string> Types(HttpContext context) =>
            ((string) context.Request.Query["type"])?.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();

        /// <summary>
        /// The asset and its descendants, depth levels down; a child whose type is not in the
        /// list (when one is given) is left out with its descendants.
        /// </summary>
        private static AssetTreeNode Tree(Store store, Asset asset, List<string> types, int depth) => new AssetTreeNode
        {
            AssetId = asset.Id,
            Name = asset.Name,
            Type = asset.Type,
            Children = depth == 0 ? null : store.Children(asset)
                .Where(c => types == null || types.Count == 0 || types.Contains(c.Type))
                .Select(c => Tree(store, c, types, depth - 1)).ToList()
        };

        /// <summary>
        /// The asset, when the user owns it (else 403) and names someone to share with (else 400).
        /// </summary>
        private static Asset Shared(Store store, HttpContext context, string assetId, out string shareWith)
        {
            string user = store.User(context);
            var asset = store.Get(assetId);
            if (asset.Owner != user)
            {
                throw new ServiceError(403, "only the owner shares an asset");
            }
            shareWith = context.Request.Query["shareWith"];
            if (string.IsNullOrEmpty(shareWith))
            {
                throw new ServiceError(400, "shareWith is empty");
            }
            return asset;
        }
    }
}
