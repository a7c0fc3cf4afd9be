// Uses the SDK as a caller would: creates a folder, uploads a file into it, lists the folder and
// downloads the file back beside the original.
// Usage: dotnet run --project example -- <service address> <user token> <file>
using System;
using System.IO;
using System.Net.Http;
using SYSADEX.SDK.Core.Auth;
using SYSADEX.SDK.Core.Auth.Interface;
using SYSADEX.SDK.DataConnect;
using SYSADEX.SDK.DataConnect.Model;

/// <summary>
/// Keys returns the same token as both the user key and the service key, so every call the client
/// makes carries the one token given on the command line.
/// </summary>
class Keys : IAuthKeyProvider
{
    private readonly string token;

    public Keys(string token)
    {
        this.token = token;
    }

    public UserAuthKey provideUserAuthKey() => new UserAuthKey { Token = token };

    public ServiceAuthKey provideServiceAuthKey() => new ServiceAuthKey { Token = token };
}

class Program
{
    static void Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: <service address> <user token> <file>");
            // Exit code 2 stops the run before args[2] is read, which would throw when fewer than
            // three arguments are given.
            Environment.Exit(2);
        }
        string file = args[2];
        IDataConnect client = new DataConnectClient(args[0], new Keys(args[1]));

        // The name ends in the UTC time to the second, so runs in different seconds ask for
        // different folder names.
        var folder = client.CreateFolder(new FolderInfo { Name = "example-" + DateTime.UtcNow.ToString("yyyyMMddHHmmss") });
        Console.WriteLine($"created folder {folder.Name}: {folder.AssetId}");

        var upload = client.GetSecureUploadUrl(new UploadFileInfo { ParentId = folder.AssetId, FileName = Path.GetFileName(file) });
        using (var http = new HttpClient())
        {
            // The bytes go straight to the returned upload address with a plain HttpClient, not
            // through the SDK; EnsureSuccessStatusCode throws on a non-2xx reply, so
            // UploadComplete is reached only after the PUT succeeded.
            http.PutAsync(upload.UploadUrl, new ByteArrayContent(File.ReadAllBytes(file))).Result.EnsureSuccessStatusCode();
        }
        // The upload is identified by the same address the PUT used.
        var completed = client.UploadComplete(new UploadCompleteInfo { UploadUrl = upload.UploadUrl });
        Console.WriteLine($"uploaded {file}: asset {completed.AssetId}, version {completed.Version}, {completed.Size} bytes");

        foreach (var asset in client.ListAssetsInFolder(folder.AssetId).Assets)
        {
            Console.WriteLine($"listed {asset.Name}: type {asset.Type}, version {asset.Version}, {asset.Size} bytes");
        }

        // For example, data.csv is downloaded to data.csv.downloaded.
        string downloaded = file + ".downloaded";
        client.DownloadAssetToLocalFile(completed.AssetId, downloaded);
        Console.WriteLine($"downloaded to {downloaded}: {new FileInfo(downloaded).Length} bytes");
    }
}
