/*
 * Keeps the game's downloaded asset files in step with a patch server, then serves asset names and
 * on-demand downloads for the texture helpers below. LoadAssetsFromPatchServer drives the whole
 * run as a coroutine: it reads the local patch list, fetches the server version, builds
 * PatchTargets and PatchSize when versions differ, and waits on a shared flag while the player
 * confirms and BeginDownloadPatchFilesCoroutine fetches files. It then unzips every zip in the
 * data folder on a background worker, stores the server list locally and sets LoadPatchDone, which
 * other code polls before loading bundles. The two small classes at the end keep per-bundle counts
 * of pending texture loads and pending unloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using BestHTTP;
using Inn.Network.API.Definitions.PatchInfo;
using LathGames.FileCompression.Net35.ZipUtil;
using System.Linq;
using UnityEngine;

public class ResourceManager : MonoBehaviour
{
    /// <summary>
    /// Created in Awake, so it is null for any caller that runs before this component wakes.
    /// </summary>
    public AtlasLoader AtlasLoader { get; private set; }

    public MainTitlePanel TitlePanel;
    public UIAtlas TitleAtlas;
    public UITexture TitleScreenTexture;
    /// <summary>
    /// Set when a large patch starts the loading scene; FinalizePatchProcess then shows the title
    /// panel's skip button.
    /// </summary>
    bool introSceneActivated = false;

    /// <summary>
    /// Patches larger than this many megabytes start the loading scene while downloading.
    /// </summary>
    const double patchSizeLimitForIntroSceneInMB = 10f;

    /// <summary>
    /// Base URL for the patch list and patch files: the server URL plus a QA or STAGE folder,
    /// chosen by the IsAppleReview flag.
    /// </summary>
    string FtpPath
    {
        get
        {
            if (GameInstance.Instance.IsAppleReview == true)
            {
                return GameInstance.Instance.Settings.PatchServerUrl + "QA/";
            }
            else
            {
                return GameInstance.Instance.Settings.PatchServerUrl + "STAGE/";
            }
        }
    }

    /// <summary>
    /// The same name is used for the server list and for the local copy in PatchfileBasePath, so
    /// one flag keeps both in the same channel.
    /// </summary>
    string PatchFileName
    {
        get
        {
            string retValue = string.Empty;
            if (GameInstance.Instance.IsAppleReview == true)
            {
                retValue = "patchlist_client_fenneraqa.txt";
            }
            else
            {
                retValue = "patchlist_client_fennerastage.txt";
            }
            return retValue;
        }
    }

    /// <summary>
    /// Server entries for this build target with the chosen extension, keyed by path; each one's
    /// NeedDownload says whether its CRC differs from the local list.
    /// </summary>
    Dictionary<string, PatchInfo> PatchTargets = new Dictionary<string, PatchInfo>();

    /// <summary>
    /// Bytes of files already finished, added to the current request's progress so the bar covers
    /// the whole patch.
    /// </summary>
    long downloadedSize = 0;

    public bool LoadPatchDone { get; set; }

    /// <summary>
    /// Sum of FileSize for entries marked NeedDownload; zero means nothing to fetch and no prompt
    /// is shown.
    /// </summary>
    long PatchSize = 0;
    public UIProgressBar PatchLoadingBar;
    public UILabel LoadingProgressValue;

    int totalZipFiles = 0;
    /// <summary>
    /// Starts as the zip count already on disk and rises by one for each zip downloaded.
    /// </summary>
    int remainZipFiles = 0;
    /// <summary>
    /// Shared between the background unzip worker and the main thread: the worker clears it when a
    /// file is done, and Update only draws decompression progress while it is set.
    /// </summary>
    bool isUnzipping = false;

    /// <summary>
    /// LoadAssetsFromPatchServer spins on this until the download coroutine, or the no-patch
    /// branch, sets it.
    /// </summary>
    bool IsBeginDownloadPatchFilesTerminated = false;

    /// <summary>
    /// Raw bytes of the full server patch list, kept so they can be written out as the local list
    /// once patching ends.
    /// </summary>
    byte[] patchDataInServer = null;
    int serverPatchVersion = 0;
    int clientPatchVersion = 0;

    private BackgroundWorker worker;

    //Background worker progress variables.
    private int currentZipEntry = 0;

    private int totalZipEntries = 0;

    void Awake()
    {
        AtlasLoader = new AtlasLoader();
        totalZipFiles = 0;
    }

    public static string PatchfileBasePath
    {
        get
        {
            return Application.persistentDataPath + "/";
        }
    }

    /// <summary>
    /// Order matters: the local version must be read before the server version is compared, and
    /// unzipping runs only after downloads finish so freshly fetched zips are included. When
    /// versions match, PatchTargets stays empty, PatchSize stays 0 and only leftover zips are
    /// unzipped.
    /// </summary>
    public IEnumerator LoadAssetsFromPatchServer()
    {
        HideProgressStatus();

        LoadPatchDone = false;

        List<string> patchStringsInServer = new List<string>();
        List<string> patchStringsInLocal = new List<string>();

        LoadClientPatchHistory(patchStringsInLocal);
        Dictionary<string, PatchInfo> infoMapInServer = null;
        Dictionary<string, PatchInfo> infoMapInLocal = ParsePatchInfoString(patchStringsInLocal);

        // First request asks only for the leading bytes, enough for the version line, so an
        // unchanged patch costs almost nothing.
        yield return StartCoroutine(LoadServerPatchList(patchStringsInServer, true));
        SetServerPatchVersion(patchStringsInServer);

        if (clientPatchVersion != serverPatchVersion)
        {
            // The full list is appended to the lines already in the list; ParsePatchInfoString
            // keys entries by path, so a repeated path keeps its last entry.
            yield return StartCoroutine(LoadServerPatchList(patchStringsInServer, false));
            PatchSize = 0;

            infoMapInServer = ParsePatchInfoString(patchStringsInServer);

            GenPatchTargetsAndCalculatePatchSize(infoMapInServer, infoMapInLocal);
        }

        // Zips already on disk count too, so the total covers files left from an earlier run.
        remainZipFiles = Directory.GetFiles(PatchfileBasePath, "*.zip").Length;
        totalZipFiles = PatchTargets.Values.Where(x => x.NeedDownload == true).Count() + remainZipFiles;

        if (PatchSize > 0)
        {
            CreatePopUpPatchDownload();
            DebugLath.Log("CreatePopUpPatchDownload Completed");
        }
        else
        {
            IsBeginDownloadPatchFilesTerminated = true;
        }

        // Yielding 0 waits one frame per check while the popup and download coroutine run.
        while(IsBeginDownloadPatchFilesTerminated == false)
        {
            yield return 0;
        }

        yield return StartCoroutine(UnzipPatchFilesAtDownloadedAssetPathIfExist());
        DebugLath.Log("UnzipPatchFilesAtDownloadedAssetPathIfExist Completed");

        if (clientPatchVersion != serverPatchVersion)
        {
            UpdateLocalPatchList();
        }

        FinalizePatchProcess();
        DebugLath.Log("FinalizePatchProcess Completed");
    }



    /// <summary>
    /// Example: PatchSize 524288 bytes gives 0.5 MB, which is under 0.9, so the text becomes
    /// "512.00KB". Confirming starts the download; declining asks whether to quit, and declining
    /// that shows this popup again, so the run cannot continue without downloading.
    /// </summary>
    void CreatePopUpPatchDownload()
    {
        IsBeginDownloadPatchFilesTerminated = false;

        float patchSizeMB = PatchSize / 1024f / 1024f;
        string patchSizeMBText = string.Format("{0:F2}MB", patchSizeMB);

        //If total file size is under 0.9MB, turn it to KB
        if (patchSizeMB < 0.9f)
            patchSizeMBText = string.Format("{0:F2}KB", patchSizeMB * 1024f);

        string msg = string.Format(ConstString.PatchStartConfirmMsg, patchSizeMBText);
        UiWinSimpleConfirm.CreateB1(msg, BeginDownloadPatchFiles, delegate ()
        {
            UiWinSimpleConfirm.CreateB1(ConstString.UI_ApplicationExitMsg, GameInstance.TerminateApplication, CreatePopUpPatchDownload);
        });
    }

    void BeginDownloadPatchFiles()
    {
        StartCoroutine(BeginDownloadPatchFilesCoroutine());
    }

    /// <summary>
    /// Successful lines are appended to the caller's list and the raw bytes kept in
    /// patchDataInServer; on failure the list is left unchanged and an error window is shown, so
    /// SetServerPatchVersion then throws on the empty list.
    /// </summary>
    IEnumerator LoadServerPatchList(List<string> lines, bool versionOnly)
    {
        string path = FtpPath + PatchFileName;
        using (var httpRequest = new HTTPRequest(new Uri(path)))
        {
            ShowProgressStatus();
            SetProgressByText(ConstString.UI_PatchListDownloading);

            httpRequest.IsKeepAlive = true;
            httpRequest.MethodType = HTTPMethods.Get;
            httpRequest.DisableCache = true;
            if (versionOnly == true)
            {
                // HTTP ranges are inclusive, so this asks for bytes 0 to 5, six in all.
                httpRequest.SetRangeHeader(0, 5);
            }
            // Asking for identity encoding keeps the server from compressing the reply, so the
            // byte range and the stored bytes match the file as stored.
            httpRequest.SetHeader("Accept-Encoding", "identity");
            httpRequest.Send();
            yield return StartCoroutine(httpRequest);
            var response = httpRequest.Response;

            switch (httpRequest.State)
            {
                case HTTPRequestStates.Error:
                case HTTPRequestStates.Aborted:
                case HTTPRequestStates.ConnectionTimedOut:
                case HTTPRequestStates.TimedOut:
                    DebugLath.LogWarning("Cannot Load Patch File : " + path);

                    string errorString = (httpRequest.Response == null) ?
                            httpRequest.State.ToString() :
                            httpRequest.Response.StatusCode.ToString();
                    string errorMsg = "Download PatchList Failed, Please Restart the game";
                    if (httpRequest.Exception != null)
                    {
                        var detail = string.Format("\nMESSAGE : {0}\nSTACKTRACE : {1}", httpRequest.Exception.Message, httpRequest.Exception.StackTrace);
                        errorMsg += detail;
                    }
                    DebugLath.Log("Download Error Message : " + errorMsg);

                    UiWinErrorNotification.Create("Error:" + errorString, "Download PatchList Failed, Please Restart the game");
                    break;
                case HTTPRequestStates.Finished:
                    // An error page (e.g. 404) is no patch list: it fails as a lost connection does.
                    if (response.StatusCode < 200 || response.StatusCode >= 300)
                    {
                        goto case HTTPRequestStates.Error;
                    }
                    lines.AddRange(response.DataAsText.Split(new char[] { '\n' }));
                    this.patchDataInServer = response.Data;
                    break;
            }
        }
        DebugLath.Log(string.Format("Download Terminated, Path : {0}", path));
    }

    /// <summary>
    /// Leaves the list empty and clientPatchVersion at 0 when there is no local list, so a first
    /// run always differs from the server version.
    /// </summary>
    void LoadClientPatchHistory(List<string> lines)
    {
        string filePath = PatchfileBasePath + PatchFileName;
        if (File.Exists(filePath) == false)
        {
            return;
        }
        using (var streamReader = new StreamReader(filePath, Encoding.UTF8))
        {
            string line;
            while ((line = streamReader.ReadLine()) != null)
            {
                lines.Add(line);
            }
        }

        // The first line of the list holds the patch version number.
        clientPatchVersion = Convert.ToInt32(lines[0]);
        DebugLath.Log("Client PatchVersion : " + lines[0]);
        DebugLath.Log("Client PatchList Lines : " + lines.Count);
    }

    /// <summary>
    /// Throws when the server list came back empty, which stops the patch coroutine.
    /// </summary>
    void SetServerPatchVersion(List<string> serverLines)
    {
        if (serverLines.Count <= 0)
        {
            throw new Exception("No Version Number in server patch list");
        }
        serverPatchVersion = Convert.ToInt32(serverLines[0]);
        DebugLath.Log("Server PatchVersion : " + serverLines[0]);
        DebugLath.Log("Server PatchList Lines : " + serverLines.Count);
    }

    /// <summary>
    /// Lines that PatchInfo cannot parse, such as the version line, yield null and are skipped.
    /// </summary>
    Dictionary<string, PatchInfo> ParsePatchInfoString(List<string> lines)
    {
        Dictionary<string, PatchInfo> patchMap = new Dictionary<string, PatchInfo>();

        foreach (string s in lines)
        {
            PatchInfo info = PatchInfo.CreatePatchInfoFromString(s);
            if (info != null)
            {
                patchMap[info.Path] = info;
            }
        }

        return patchMap;
    }

    void InitLocalPatchListFile()
    {
        string path = PatchfileBasePath + PatchFileName;
        File.WriteAllText(path, serverPatchVersion + "\r\n");
    }

    /// <summary>
    /// Picks one download format for the whole patch and marks which files need fetching. Example:
    /// if 40 bundles for this build target are new or changed, 40 is below 100, so individual
    /// .unity3d files are fetched; at 100 or more the .zip files are fetched instead.
    /// </summary>
    void GenPatchTargetsAndCalculatePatchSize(Dictionary<string, PatchInfo> serverFiles, Dictionary<string, PatchInfo> localFiles)
    {
        string downloadFileType = ".zip";
        int unity3dCount = 0;

        foreach (var kv in serverFiles)
        {
            if (kv.Key.EndsWith(".unity3d", StringComparison.OrdinalIgnoreCase) == false)
            {
                continue;
            }

            // A file counts as changed when it is missing from the local list or its CRC differs.
            if (localFiles.ContainsKey(kv.Key) == false || localFiles[kv.Key].Crc != kv.Value.Crc)
            {
                if (kv.Key.Contains(GameInstance.Instance.buildTargetName))
                {
                    unity3dCount++;
                }
            }
        }

        if (unity3dCount < 100)
            downloadFileType = ".unity3d";

        DebugLath.Log(string.Format("unity3d FILE DIFFERENT COUNT : {0}", unity3dCount));
        DebugLath.Log(string.Format("PATCH DOWNLOAD EXTENSION : {0}", downloadFileType));

        foreach (var kv in serverFiles)
        {
            // Unlike the count above, which matches the build target inside the path, this
            // compares the entry's BuildTarget field.
            if (kv.Value.BuildTarget != GameInstance.Instance.buildTargetName)
            {
                continue;
            }
            if (kv.Key.EndsWith(downloadFileType, StringComparison.OrdinalIgnoreCase) == false)
            {
                continue;
            }

            if (localFiles.ContainsKey(kv.Key) == false || localFiles[kv.Key].Crc != kv.Value.Crc)
            {
                kv.Value.NeedDownload = true;
                PatchSize += kv.Value.FileSize;
            }
            else
            {
                kv.Value.NeedDownload = false;
            }
            // Unchanged files are still added, with NeedDownload false, so PatchTargets lists
            // every current file of this format.
            PatchTargets[kv.Key] = kv.Value;
        }
    }

    void CleanStalePatchData(Dictionary<string, PatchInfo> localFiles)
    {
        RemoveFilesNotInServerPatchList(localFiles);
        UpdateLocalPatchList();
    }

    void RemoveFilesNotInServerPatchList(Dictionary<string, PatchInfo> localFiles)
    {
        string keyOS = GameInstance.Instance.buildTargetName;

        // Selects local bundles for this build target that are no longer in PatchTargets.
        var removeTargets = localFiles.Where(x => PatchTargets.ContainsKey(x.Key) == false
                                                && x.Key.EndsWith(".unity3d")
                                                && x.Key.Contains(keyOS))
                                                .Select(x => x.Key)
                                                .ToList();

        for (int i = 0; i < removeTargets.Count; ++i)
        {
            RemoveFile(removeTargets[i]);
        }
    }

    /// <summary>
    /// Leaves the local list holding the server list's bytes, so the next start reads the server's
    /// version as its own.
    /// </summary>
    void UpdateLocalPatchList()
    {
        InitLocalPatchListFile();
        this.WriteToFile(PatchFileName, patchDataInServer);
    }

    public void ShowProgressStatus()
    {
        PatchLoadingBar.gameObject.SetActive(true);
    }

    public void HideProgressStatus()
    {
        PatchLoadingBar.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clamps the ratio at 1. Example: 3 MB of the current file plus 5 MB already done, of a 10 MB
    /// patch, shows 0.8, or 80 percent.
    /// </summary>
    void SetProgress(float cur, float max)
    {
        float progress = cur / max;
        if (progress > 1.0f)
        {
            progress = 1.0f;
        }
        PatchLoadingBar.value = progress;
        LoadingProgressValue.text = string.Format(ConstString.UI_PatchDownloading, progress * 100);
    }

    void SetProgressByText(string text)
    {
        PatchLoadingBar.value = 0;
        LoadingProgressValue.text = text;
    }

    /// <summary>
    /// Downloads each marked file in turn, retrying the same file until it arrives and matches its
    /// CRC, then stores the server list and sets the flag LoadAssetsFromPatchServer waits on.
    /// </summary>
    IEnumerator BeginDownloadPatchFilesCoroutine()
    {
        // 1048576 is the number of bytes in a megabyte.
        double patchSizeInMB = (double)PatchSize / 1048576;
        if (patchSizeLimitForIntroSceneInMB < patchSizeInMB)
        {
            TitlePanel.LoadingScene.StartLoadingScene();
            introSceneActivated = true;
        }

        ShowProgressStatus();
        SetProgress(0f, 1f);

        var patchTargetsToDownload = PatchTargets.Where(x => x.Value.NeedDownload == true).ToList();
        for (int i = 0; i < patchTargetsToDownload.Count; ++i)
        {
            var map = patchTargetsToDownload[i];
            string path = FtpPath + map.Value.FileNameInServer;

            HTTPRequest currentRequest = null;

            // Repeats the request after each failure once the player presses Retry; there is no
            // limit on attempts.
            while(true)
            {
                currentRequest = new HTTPRequest(new Uri(path), HTTPMethods.Get, true, true, null);
                // A ten-hour timeout keeps large files on slow links from timing out.
                currentRequest.Timeout = new TimeSpan(10, 0, 0);
                currentRequest.OnProgress = OnDownloadProgress;
                currentRequest.Send();
                yield return StartCoroutine(currentRequest);

                if (currentRequest.State == HTTPRequestStates.Finished)
                    break;

                // Failed to transfer;
                string titleString = "Data Transfer Error : " + currentRequest.State.ToString();
                string errorString = string.Format("Failed to get a data file ({0})\n\rRetry to transfer.", (map.Value.Path));

                if (currentRequest.Exception != null)
                {
                    errorString = errorString + "\n\r" + currentRequest.Exception.ToString();
                }

                bool isOkPressed = false;

                UiWinSimpleNotification.CreateA1(titleString, errorString, "Retry", () =>
                {
                    isOkPressed = true;
                }, true);

                while (isOkPressed == false)
                    yield return 0;

                // Retry
            }

            // Check Crc
            byte[] data = currentRequest.Response.Data;
            // Compares the server's CRC with one computed over the received bytes before anything
            // is written.
            if ((uint)map.Value.Crc != PatchCRC32.Instance.ComputeChecksum(data))
            {
                DebugLath.LogError("Downloaded File CRC Error : " + map.Key);

                // As with a failed transfer, the file is fetched again once the player asks to.
                bool isRetryPressed = false;
                UiWinSimpleNotification.CreateA1("Data Transfer Error : CRC", string.Format("Failed to get a data file ({0})\n\rRetry to transfer.", map.Value.Path), "Retry", () =>
                {
                    isRetryPressed = true;
                }, true);

                while (isRetryPressed == false)
                    yield return 0;

                // Offsets the loop's increment so the same entry is downloaded again.
                --i;
            }
            else // no problem
            {
                downloadedSize += map.Value.FileSize;
                // Files are stored flat in PatchfileBasePath under their last path segment.
                this.WriteToFile(map.Key, data);

                if (map.Value.Path.Contains(".zip") == true) //zip 다운 받은 수 카운트 올려주기
                {
                    remainZipFiles++;
                }
            }
        }

        // Saving the list here records the patch even if unzipping does not finish.
        WriteToFile(PatchFileName, patchDataInServer);

        IsBeginDownloadPatchFilesTerminated = true;
    }


    public bool IsThereZipFileRemained
    {
        get
        {
            if (remainZipFiles > 0)
            {
                return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Unzips one file at a time: each pass of the loop starts a worker only when none is running,
    /// then the coroutine checks again every 0.1 seconds until the worker has moved curFileIndex
    /// past the last file. An empty folder ends the loop at once.
    /// </summary>
    public IEnumerator UnzipPatchFilesAtDownloadedAssetPathIfExist()
    {
        string[] fileNames = Directory.GetFiles(PatchfileBasePath, "*.zip");

        Encoding utf8 = Encoding.UTF8;

        currentZipEntry = 0;
        // Total entries across all zips, used by Update as the divisor for the decompression bar.
        totalZipEntries = LathZipUtil.GetTotalEntries(fileNames);

        ShowProgressStatus();

        for (int curFileIndex = 0; curFileIndex < fileNames.Length; )
        {
            if (isUnzipping == false)
            {
                string fileName = fileNames[curFileIndex];
                string utf8Name = utf8.GetString(utf8.GetBytes(fileName));
                string utf8Path = utf8.GetString(utf8.GetBytes(PatchfileBasePath));

                isUnzipping = true;

                FileInfo f = new FileInfo(fileName);

                this.worker = new BackgroundWorker();

                worker.DoWork += (object o, DoWorkEventArgs a) =>
                {
                    try
                    {
                        this.UnzipFile(utf8Path, utf8Name);
                        // The captured loop index is advanced on the worker thread, which is what
                        // lets the coroutine's loop move on.
                        ++curFileIndex;
                        isUnzipping = false;
                    }
                    catch (Exception e)
                    {
                        DebugLath.LogError(e);
                        // The file is passed over so that patching ends; it stays in the folder and
                        // the next start unzips it again.
                        ++curFileIndex;
                        isUnzipping = false;
                    }
                };
                worker.RunWorkerAsync();
            }

            yield return new WaitForSeconds(0.1f);
        }

        yield return 0;
    }

    /// <summary>
    /// Each extracted entry bumps currentZipEntry for the progress bar; the zip is deleted only
    /// after Unzip returns, so a failed zip stays on disk.
    /// </summary>
    void UnzipFile(string utf8Path, string utf8Name)
    {
        DebugLath.Log("[UNZIP PATCH] START : " + utf8Name);

        LathZipUtil.Unzip(utf8Path, utf8Name, () => ++currentZipEntry);

        File.Delete(utf8Name);
        
        DebugLath.Log("[UNZIP PATCH] DONE : " + utf8Name);
    }

    /// <summary>
    /// Fired by the HTTP library with the current file's byte count; downloadedSize adds the files
    /// already finished.
    /// </summary>
    void OnDownloadProgress(HTTPRequest request, long downloaded, long length)
    {
        SetProgress(downloaded + downloadedSize, PatchSize);
    }

    /// <summary>
    /// Shows decompression progress only while a worker is unzipping, reading counters the worker
    /// thread updates.
    /// </summary>
    void Update()
    {        
        if(isUnzipping == true)
        {
            float value = (float)currentZipEntry / (float)totalZipEntries;
            LoadingProgressValue.text = string.Format(ConstString.UI_PatchDecompressing, value*100);
            PatchLoadingBar.value = value;
        }
    }

    /// <summary>
    /// Setting LoadPatchDone last releases code waiting on it, such as SetTextureCoroutine.
    /// </summary>
    void FinalizePatchProcess()
    {
        HideProgressStatus();
        if (introSceneActivated)
        {
            TitlePanel.SkipButton.SetActive(true);
        }

        LoadPatchDone = true;
    }

    /// <summary>
    /// Drops any folders from the given path and writes into PatchfileBasePath under the file name
    /// alone, replacing an existing file.
    /// </summary>
    void WriteToFile(string fullPath, byte[] data)
    {
        string[] tokens = fullPath.Split(new char[] { '/', '\\' });
        string fileName = PatchfileBasePath + tokens[tokens.Length - 1];
        File.WriteAllBytes(fileName, data);
    }

    /// <summary>
    /// Uses the same flat naming as WriteToFile, so it deletes the file that WriteToFile would have
    /// written.
    /// </summary>
    void RemoveFile(string fullPath)
    {
        string[] tokens = fullPath.Split(new char[] { '/', '\\' });

        string fileName = PatchfileBasePath + tokens[tokens.Length - 1];

        File.Delete(fileName);
    }

    public void DestroyTitlePanelObject()
    {
        DestroyImmediate(TitlePanel.gameObject);
        DestroyImmediate(PatchLoadingBar.gameObject);
        TitlePanel = null;
    }

    /// <summary>
    /// Bundle names are lowercased; for example "Hero" becomes "prefab.hero.unity3d".
    /// </summary>
    public static string GetPrefabAssetName(string prefabName)
    {
        return "prefab." + prefabName.ToLower() + ".unity3d";
    }

    public static string GetAudioClipAssetName(string matName)
    {
        return "audioclip." + matName.ToLower() + ".unity3d";
    }

    public static string GetMaterialAssetName(string matName)
    {
        return "material." + matName.ToLower() + ".unity3d";
    }

    public static string GetAnimationAssetName(string actorName)
    {
        return "animation." + actorName.ToLower() + ".unity3d";
    }

    public static string GetTextureAssetName(string textureName)
    {
        return "texture." + textureName.ToLower() + ".unity3d";
    }

    public static string GetFaceIconTextureAssetName(string textureName)
    {
        return "faceicon_texture." + textureName.ToLower() + ".unity3d";
    }

    public static string GetSkillIconTextureAssetName(string textureName)
    {
        return "skillicon_texture." + textureName.ToLower() + ".unity3d";
    }

    public static string GetItemIconTextureAssetName(string textureName)
    {
        return "itemicon_texture." + textureName.ToLower() + ".unity3d";
    }

    public static string GetEffectPrefabAssetName(string effectName)
    {
        return "prefab." + effectName.ToLower() + ".unity3d";
    }

    /// <summary>
    /// Unlike the other helpers, keeps the file name's case.
    /// </summary>
    public static string GetTextAssetName(string filename)
    {
        return "text." + filename + ".unity3d";
    }

    public static string GetCountryFlagTextureAssetName(string textureName)
    {
        return "countryflag_texture." + textureName.ToLower() + ".unity3d";
    }

    public static string GetGuildLogoTextureAssetName(string textureName)
    {
        return "guildlogo_texture." + textureName.ToLower() + ".unity3d";
    }

    public static void UnloadUnusedAssets()
    {
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// When false, SetTextureCoroutine skips bundle loading and assigns a null texture.
    /// </summary>
    public static bool LoadThroughAssetBundle = true;

    /// <summary>
    /// Fetches one bundle synchronously, outside the patch flow, by looking it up in the local
    /// patch list. Example: "Prefab.Hero" becomes "prefab.hero.unity3d", and the first local key
    /// holding both that name and the build target gives the server file. WebClient blocks the
    /// calling thread until the bytes arrive.
    /// </summary>
    public byte[] DownloadAssetFile(string assetName)
    {
        List<string> patchStringsInLocal = new List<string>();
        LoadClientPatchHistory(patchStringsInLocal);
        var infoMapInLocal = ParsePatchInfoString(patchStringsInLocal);


        string unity3d = ".unity3d";
        string os = GameInstance.Instance.buildTargetName;

        string fileName = assetName.ToLower();
        if (fileName.Contains(unity3d) == false)
        {
            fileName += unity3d;
        }

        var keys = infoMapInLocal.Keys.ToList();
        // Substring matching, so the first key in the list that contains both strings wins.
        var foundKey = keys.Find(x => x.Contains(os) && x.Contains(fileName));

        if (foundKey != null)
        {
            var info = infoMapInLocal[foundKey];

            string url = FtpPath + info.FileNameInServer;
            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                return wc.DownloadData(url);
            }
        }
        else
        {
            if(fileName.StartsWith("animation."))
            {
                // 캐릭터 커스텀 액션은 없을 수 있음.
                return null;
            }

            throw new Exception("다운로드 어셋이 없고 서버에도 없음 : " + fileName);
        }
    }
}


/// <summary>
/// Loads skill icon bundles into NGUI textures once patching is done.
/// </summary>
public class SkillIconTextureResourceManager
{
    /// <summary>
    /// Throws before any waiting when uiTexture is null. Waits for LoadPatchDone, then holds a
    /// reservation on the bundle while it loads so WaitForAllAllocationDone does not finish
    /// mid-load, and releases it once the asset is read.
    /// </summary>
    public IEnumerator SetTextureCoroutine(UITexture uiTexture, string textureName)
    {
        Texture targetTexture = null;
        if (uiTexture == null)
        {
            throw new Exception("Null texture detected");
        }

        if (ResourceManager.LoadThroughAssetBundle == true)
        {
            while (GameInstance.Instance.ResourceManager.LoadPatchDone == false)
            {
                yield return new WaitForSeconds(0.1f);
            }

            string bundleName = ResourceManager.GetSkillIconTextureAssetName(textureName);
            GameInstance.Instance.TextureResourceAllocationPendingList.ReserveAllocation(bundleName);

            AssetResource resource = new AssetResource();
            yield return GameInstance.Instance.ResourceManager.StartCoroutine(
                                GameInstance.Instance.AssetResourceLoader.LoadAsset(resource, textureName, bundleName));
            targetTexture = resource.Asset as Texture;

            GameInstance.Instance.TextureResourceAllocationPendingList.RemoveReservation(bundleName);
        }

        // Releases whatever the texture held before assigning the new one and recording its type
        // and name.
        uiTexture.ReleaseResource();
        uiTexture.mainTexture = targetTexture;
        uiTexture.MarkAsChanged();
        uiTexture.SetResource(UITextureType.SkillIcon, textureName);
    }

    /// <summary>
    /// Uses the same name mapping as SetTextureCoroutine, so it unloads the bundle that call
    /// loaded.
    /// </summary>
    public void UnloadTexture(string textureName)
    {
        string bundleName = ResourceManager.GetSkillIconTextureAssetName(textureName);
        GameInstance.Instance.AssetResourceLoader.UnloadAsset(bundleName);
    }

}

/// <summary>
/// Counts in-progress loads per bundle name; a name is removed when its count reaches zero.
/// </summary>
public class TextureResourceAllocationPendingList
{
    Dictionary<string, int> reservationMap = new Dictionary<string, int>();

    public void ReserveAllocation(string bundleName)
    {
        int count = 0;

        if (reservationMap.TryGetValue(bundleName, out count) == false)
        {
            count = 0;
        }
        ++count;
        reservationMap[bundleName] = count;
    }

    /// <summary>
    /// Does nothing for a name that has no reservation.
    /// </summary>
    public void RemoveReservation(string bundleName)
    {
        int count = 0;
        if (reservationMap.TryGetValue(bundleName, out count))
        {
            --count;
            if (count <= 0)
            {
                reservationMap.Remove(bundleName);
            }
            else
            {
                reservationMap[bundleName] = count;
            }
        }
    }

    /// <summary>
    /// Yields once per frame until every reservation is removed.
    /// </summary>
    public IEnumerator WaitForAllAllocationDone()
    {
        while (reservationMap.Count > 0)
        {
            yield return null;
        }
    }
}

/// <summary>
/// Collects unload requests per bundle with how many times each was requested, to release them
/// together later.
/// </summary>
public class TextureResourceCacheRemoveReservationPool
{
    Dictionary<string, int> reservationMap = new Dictionary<string, int>();
    
    public void ReserveRelease(string bundleName)
    {
        int count = 0;
        
        if (reservationMap.TryGetValue(bundleName, out count) == false)
        {
            count = 0;
        }
        ++count;
        reservationMap[bundleName] = count;
    }
    
    /// <summary>
    /// Runs on GameInstance so the release coroutine does not depend on this object.
    /// </summary>
    public void ReleaseAll()
    {
        GameInstance.Instance.StartCoroutine(ReleaseAllCoroutine());
    }

    /// <summary>
    /// Waits one frame before unloading, then passes each bundle's request count to UnloadAsset and
    /// empties the pool.
    /// </summary>
    IEnumerator ReleaseAllCoroutine()
    {
        yield return null;

        foreach (var kvp in reservationMap)
        {
            GameInstance.Instance.AssetResourceLoader.UnloadAsset(kvp.Key, kvp.Value);
        }
        
        reservationMap.Clear();
    }
}
