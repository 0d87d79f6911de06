using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Downloads asset bundles from the streaming assets and loads assets out of them, both in the
/// background; each is looked up by the bundle's or asset's name without extension.
/// </summary>
public class LoadOtherAssets
{
	private static Dictionary<string, WWW> downloads = new Dictionary<string, WWW>();
	private static Dictionary<string, AssetBundleRequest> requests = new Dictionary<string, AssetBundleRequest>();

	/// <summary>Starts downloading the bundle file, once per bundle.</summary>
	public static void DownAssets(string bundleFile)
	{
		string bundleName = System.IO.Path.GetFileNameWithoutExtension(bundleFile);
		if (!downloads.ContainsKey(bundleName))
		{
			downloads[bundleName] = new WWW("file://" + Application.streamingAssetsPath + "/" + bundleFile);
		}
	}

	public static bool IsAssetsWWWDone(string bundleName)
	{
		return downloads[bundleName].isDone;
	}

	public static void LoadAsset(string bundleName, string assetName, System.Type type)
	{
		requests[assetName] = downloads[bundleName].assetBundle.LoadAsync(assetName, type);
	}

	/// <summary>Gives the asset once it is loaded.</summary>
	public static bool IsAssetLoaded(string assetName, out Object asset)
	{
		AssetBundleRequest request = requests[assetName];
		asset = request.isDone ? request.asset : null;
		return request.isDone;
	}
}
