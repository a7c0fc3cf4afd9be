// Stand-in for the remote document service: the fileservice routes (uploads, multipart uploads,
// downloads), the presigned /storage addresses, versions and metadata.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SYSADEX.SDK.DataConnect.Model;
using static DataConnectService.Program;

namespace DataConnectService
{
    public static class FileRoutes
    {
        private const string Files = "/dhap/dmsvc/api/external/v1/fileservice";
        private const string V2 = "/dhap/dmsvc/api/external/v2/assetservice";
        private const long SinglePartSizeHint = 5 * 1024 * 1024;

        public static void Map(WebApplication app, Store store)
        {
            // Presigned addresses take no Authorization header.
            app.MapPut("/storage/{token}", async (HttpContext context, string token) =>
            {
                var body = new MemoryStream();
                await context.Request.Body.CopyToAsync(body);
                store.Blobs[token] = body.ToArray();
                context.Response.Headers.ETag = $"\"{ETag(store.Blobs[token])}\"";
            });

            app.MapGet("/storage/{token}", (string token) =>
                store.Blobs.TryGetValue(token, out var bytes) ? Results.Bytes(bytes, "application/octet-stream") : Results.NotFound());

            app.MapPost(Files + "/requestSecureUploadUrl", async (HttpContext context) =>
            {
                var info = await Read<UploadFileInfo>(context.Request);
                var asset = store.Create(store.User(context), info.ParentId, info.FileName, Store.Extension(info.FileName));
                return Json(Upload(context, store, asset, store.NewVersion(asset, null)));
            });

            app.MapPost(Files + "/requestVersionedUploadUrl", async (HttpContext context) =>
            {
                var info = await Read<VersionedUploadFileInfo>(context.Request);
                var asset = store.Reach(store.User(context), info.AssetId);
                return Json(Upload(context, store, asset, store.NewVersion(asset, info.Metadata)));
            });

            app.MapPost(Files + "/uploadComplete", async (HttpContext context) =>
            {
                Complete(store, store.User(context), await Read<string>(context.Request), null);
            });

            app.MapPost(Files + "/uploadCompleteWithParameters", async (HttpContext context) =>
            {
                var info = await Read<UploadCompleteInfo>(context.Request);
                return Json(Complete(store, store.User(context), info.UploadUrl, info.Metadata));
            });

            app.MapPost(Files + "/upload/multipart", async (HttpContext context) =>
            {
                var info = await Read<InitiateMultipartUploadInfo>(context.Request);
                var asset = store.Create(store.User(context), info.ParentId, info.FileName, Store.Extension(info.FileName));
                var upload = NewMultipart(store, asset, null, info.Parts, null);
                return Json(new InitiateMultipartUploadResponse
                {
                    UploadId = upload.Id,
                    AssetId = asset.Id,
                    PresignedUrls = upload.Multipart.Tokens.Select(t => Address(context, t)).ToList()
                });
            });

            app.MapPost(Files + "/upload/versionedMultipart", async (HttpContext context) =>
            {
                var info = await Read<InitiateVersionedMultipartUploadRequest>(context.Request);
                var asset = store.Reach(store.User(context), info.AssetId);
                var upload = NewMultipart(store, asset, info.Metadata, 1, info.OriginalFilename);
                return Json(new VersionedMultipartUploadResponse
                {
                    UploadId = upload.Id,
                    PresignedUploadUrl = Address(context, upload.Multipart.Tokens[0]),
                    SinglePartSizeHint = SinglePartSizeHint
                });
            });

            app.MapPut(Files + "/upload/multipart/{uploadId}", async (HttpContext context, string uploadId) =>
            {
                string user = store.User(context);
                var info = await Read<CompleteMultipartUploadInfo>(context.Request);
                if (!store.Multiparts.TryGetValue(uploadId, out var upload))
                {
                    throw new ServiceError(404, $"no upload {uploadId}");
                }
                store.Reach(user, upload.Asset.Id);
                var eTags = info.ETags ?? new List<string>();
                if (eTags.Count != upload.Tokens.Count || upload.Tokens.Where((token, i) =>
                        !store.Blobs.ContainsKey(token) || ETag(store.Blobs[token]) != eTags[i].Trim('"').ToLowerInvariant()).Any())
                {
                    throw new ServiceError(400, "the eTags don't match the parts");
                }
                store.Blobs[upload.Version.Token] = upload.Tokens.SelectMany(t => store.Blobs[t]).ToArray();
                store.Finish(upload.Asset, upload.Version, null);
                upload.Asset.Name = upload.Name ?? upload.Asset.Name;
                store.Multiparts.Remove(uploadId);
                return Json(new CompleteMultipartUploadResponse { AssetId = upload.Asset.Id, Version = upload.Version.Number, Size = upload.Version.Size });
            });

            app.MapPost(Files + "/requestDirectDownload/{assetId}", (HttpContext context, string assetId) =>
                Json(new DirectDownloadResponse { PresignedUrl = Address(context, Store.FindVersion(store.Reach(store.User(context), assetId), null).Token) }));

            app.MapGet(Files + "/{assetId}/downloadUrl/versions/{assetVersion}", (HttpContext context, string assetId, long assetVersion) =>
                Json(new DirectDownloadResponse { PresignedUrl = Address(context, Store.FindVersion(store.Reach(store.User(context), assetId), assetVersion).Token) }));

            app.MapGet(V2 + "/assets/{assetId}/versions", (HttpContext context, string assetId) =>
            {
                var asset = store.Reach(store.User(context), assetId);
                return Json(new AssetVersionsResponse { Versions = asset.Versions.Where(v => !v.Pending).Select(v => store.Info(asset, v)).ToList() });
            });

            app.MapPost(V2 + "/{assetId}/metadata/versions/{assetVersion?}", async (HttpContext context, string assetId, long? assetVersion) =>
            {
                var version = Store.FindVersion(store.Reach(store.User(context), assetId), assetVersion);
                version.Metadata = Metadata(await Read<Dictionary<string, object>>(context.Request));
            });

            app.MapPost(V2 + "/{assetId}/metadata/parser/versions/{assetVersion?}", async (HttpContext context, string assetId, long? assetVersion) =>
            {
                store.Service(context);
                Store.FindVersion(store.Get(assetId), assetVersion).ParserMetadata = await Read<Dictionary<string, object>>(context.Request);
            });
        }

        private static string Address(HttpContext context, string token) =>
            $"{context.Request.Scheme}://{context.Request.Host}/storage/{token}";

        private static string ETag(byte[] bytes) => Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant();

        private static UploadResponse Upload(HttpContext context, Store store, Asset asset, Version version)
        {
            store.Uploads[version.Token] = (asset, version);
            return new UploadResponse { AssetId = asset.Id, Version = version.Number, UploadUrl = Address(context, version.Token) };
        }

        /// <summary>
        /// Finishes the single upload to that address; 400 when nothing was PUT there.
        /// </summary>
        private static UploadCompleteResponse Complete(Store store, string user, string uploadUrl, Dictionary<string, object> metadata)
        {
            string token = (uploadUrl ?? "").Split('/').Last();
            if (!store.Uploads.TryGetValue(token, out var upload))
            {
                throw new ServiceError(404, $"no upload at {uploadUrl}");
            }
            store.Reach(user, upload.Asset.Id);
            if (!store.Blobs.ContainsKey(token))
            {
                throw new ServiceError(400, $"nothing was uploaded to {uploadUrl}");
            }
            store.Finish(upload.Asset, upload.Version, metadata);
            return new UploadCompleteResponse { AssetId = upload.Asset.Id, Version = upload.Version.Number, Size = upload.Version.Size };
        }

        private static (string Id, Multipart Multipart) NewMultipart(Store store, Asset asset, Dictionary<string, object> metadata, int parts, string name)
        {
            var version = store.NewVersion(asset, metadata);
            var upload = new Multipart { Asset = asset, Version = version, Tokens = Enumerable.Range(0, parts).Select(_ => Store.NewToken()).ToList(), Name = name };
            string id = Store.NewToken();
            store.Multiparts[id] = upload;
            return (id, upload);
        }

        /// <summary>
        /// Metadata keys may not hold '.' or '$': 400.
        /// </summary>
        private static Dictionary<string, object> Metadata(Dictionary<string, object> metadata)
        {
            var bad = metadata.Keys.FirstOrDefault(k => k.Contains('.') || k.Contains('$'));
            if (bad != null)
            {
                throw new ServiceError(400, $"the key {bad} holds '.' or '$'");
            }
            return metadata;
        }
    }
}
