// Stand-in for the remote document service: its data, in memory, and its access rule.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Http;
using SYSADEX.SDK.DataConnect.Model;

namespace DataConnectService
{
    public class Version
    {
        public long Number;
        public string Token;
        public bool Pending = true;
        public long? Size;
        public DateTime Uploaded = DateTime.UtcNow;
        public Dictionary<string, object> Metadata;
        public Dictionary<string, object> ParserMetadata;
    }

    public class Asset
    {
        public string Id = Guid.NewGuid().ToString("N");
        public string ParentId, Owner, Name, Type, Visibility, LockedBy;
        public bool Archived;
        public long? Size;
        public DateTime Created = DateTime.UtcNow, Updated = DateTime.UtcNow;
        public List<Version> Versions = new List<Version>();
        public HashSet<string> SharedWith = new HashSet<string>();

        public Version Latest => Versions.LastOrDefault(v => !v.Pending);
    }

    /// <summary>
    /// A multipart upload: the version it makes, one storage token a part, and the name that a
    /// versioned upload gives the asset.
    /// </summary>
    public class Multipart
    {
        public Asset Asset;
        public Version Version;
        public List<string> Tokens;
        public string Name;
    }

    public class Store
    {
        public readonly string ServiceToken;
        public readonly long Quota;
        public readonly Dictionary<string, Asset> Assets = new Dictionary<string, Asset>();
        private readonly Dictionary<string, Asset> roots = new Dictionary<string, Asset>();
        // The bytes stored at each presigned address, by its token.
        public readonly Dictionary<string, byte[]> Blobs = new Dictionary<string, byte[]>();
        // The pending version that each single upload address completes.
        public readonly Dictionary<string, (Asset Asset, Version Version)> Uploads = new Dictionary<string, (Asset, Version)>();
        public readonly Dictionary<string, Multipart> Multiparts = new Dictionary<string, Multipart>();

        public Store(string serviceToken, long quota)
        {
            ServiceToken = serviceToken;
            Quota = quota;
        }

        /// <summary>
        /// The user that the bearer token names; none: 401.
        /// </summary>
        public string User(HttpContext context)
        {
            string header = context.Request.Headers.Authorization;
            if (header == null || !header.StartsWith("Bearer ") || header.Length == "Bearer ".Length)
            {
                throw new ServiceError(401, "no bearer token");
            }
            return header.Substring("Bearer ".Length);
        }

        /// <summary>
        /// Service routes take only the service token: any other gets 403.
        /// </summary>
        public void Service(HttpContext context)
        {
            if (User(context) != ServiceToken)
            {
                throw new ServiceError(403, "service token required");
            }
        }

        /// <summary>
        /// The user's root folder, made on first use.
        /// </summary>
        public Asset Root(string user)
        {
            if (!roots.TryGetValue(user, out var root))
            {
                root = new Asset { Owner = user, Name = user, Type = "folder" };
                Assets[root.Id] = root;
                roots[user] = root;
            }
            return root;
        }

        /// <summary>
        /// An asset that is neither unknown nor archived, else 404.
        /// </summary>
        public Asset Get(string id)
        {
            if (id == null || !Assets.TryGetValue(id, out var asset) || asset.Archived)
            {
                throw new ServiceError(404, $"asset {id} not found");
            }
            return asset;
        }

        /// <summary>
        /// A user reaches what sits in a tree that it owns or that is shared with it.
        /// </summary>
        public bool Reaches(string user, Asset asset)
        {
            for (var a = asset; a != null; a = a.ParentId == null ? null : Assets[a.ParentId])
            {
                if (a.Owner == user || a.SharedWith.Contains(user))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An asset that the user reaches: 404 unknown, 403 out of reach.
        /// </summary>
        public Asset Reach(string user, string id)
        {
            var asset = Get(id);
            if (!Reaches(user, asset))
            {
                throw new ServiceError(403, $"asset {id} is not yours");
            }
            return asset;
        }

        /// <summary>
        /// Listed are assets neither archived nor only pending.
        /// </summary>
        public static bool Listed(Asset asset) =>
            !asset.Archived && (asset.Versions.Count == 0 || asset.Latest != null);

        public IEnumerable<Asset> Children(Asset asset) =>
            Assets.Values.Where(a => a.ParentId == asset.Id && Listed(a)).OrderBy(a => a.Created);

        /// <summary>
        /// A new asset in the folder parentId, or in the user's root folder when there is none.
        /// </summary>
        public Asset Create(string user, string parentId, string name, string type)
        {
            var parent = string.IsNullOrEmpty(parentId) ? Root(user) : Reach(user, parentId);
            var asset = new Asset { ParentId = parent.Id, Owner = user, Name = name, Type = type };
            Assets[asset.Id] = asset;
            return asset;
        }

        /// <summary>
        /// A pending version n+1 of the asset.
        /// </summary>
        public Version NewVersion(Asset asset, Dictionary<string, object> metadata)
        {
            var version = new Version { Number = asset.Versions.Count + 1, Token = NewToken(), Metadata = metadata };
            asset.Versions.Add(version);
            return version;
        }

        /// <summary>
        /// The given version, or the latest when none is given; 404 when it doesn't exist.
        /// </summary>
        public static Version FindVersion(Asset asset, long? number) =>
            (number == null ? asset.Latest : asset.Versions.FirstOrDefault(v => !v.Pending && v.Number == number))
            ?? throw new ServiceError(404, $"{asset.Id} has no version {number}");

        /// <summary>
        /// Makes the pending version the latest, with the bytes stored at its address.
        /// </summary>
        public void Finish(Asset asset, Version version, Dictionary<string, object> metadata)
        {
            version.Pending = false;
            version.Size = Blobs[version.Token].LongLength;
            version.Uploaded = asset.Updated = DateTime.UtcNow;
            version.Metadata = metadata ?? version.Metadata;
        }

        /// <summary>
        /// The quota setting, the bytes of the user's own files (every stored version), and the
        /// bytes of each project that the user owns or that is shared with it.
        /// </summary>
        public UserQuotaInfo Usage(string user) => new UserQuotaInfo
        {
            Quota = Quota,
            Used = Assets.Values.Where(a => !a.Archived && a.Owner == user)
                .SelectMany(a => a.Versions).Where(v => !v.Pending).Sum(v => v.Size ?? 0),
            Groups = Assets.Values.Where(a => Listed(a) && a.Type == "project" && Reaches(user, a))
                .ToDictionary(a => a.Id, a => a.Size ?? 0)
        };

        public static string NewToken() => Guid.NewGuid().ToString("N");

        public static string Extension(string name) => Path.GetExtension(name ?? "").TrimStart('.');

        public AssetInfo Info(Asset asset, Version version = null)
        {
            version = version ?? asset.Latest;
            return new AssetInfo
            {
                AssetId = asset.Id,
                ParentAssetId = asset.ParentId,
                Name = asset.Name,
                Type = asset.Type,
                Version = version?.Number,
                Size = version?.Size ?? asset.Size,
                Visibility = asset.Visibility,
                UploadDateUtc = version?.Uploaded ?? asset.Created,
                LastUpdatedUtc = asset.Updated,
                Metadata = version?.Metadata
            };
        }
    }
}
