/*
 * Takes a screenshot into a folder under persistentDataPath and loads it back as a Texture2D.
 * Capture starts the CaptureWaiting coroutine unless one is already running. The coroutine raises
 * isShoot, names the file, captures at end of frame, checks each frame until the file exists,
 * loads it, increments the static CaptureCount and lowers isShoot. Lowering isShoot reaches
 * OnChangeShootState, which fires OnFinishShoot, so subscribers run only after the texture is
 * ready.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class GameCapture : MonoBehaviour
{
    public static int CaptureCount {
        get;
        private set;
    }

    private const string folderName = "GameScreenShots/";
    private string fileName;
    private const string extention = ".png";

    public Texture2D texture {
        get;
        private set;
    }

    private NotificationObject<bool> isShoot = new NotificationObject<bool>();
    public bool IsShoot {
        get {
            return isShoot.Value;
        }
    }

    private string SaveImageDirectoryPath {
        get {
            return PublicMethod.StringBuild(Application.persistentDataPath, "/", folderName);
        }
    }

    private string FilePath {
        get {
            return PublicMethod.StringBuild(SaveImageDirectoryPath, fileName);
        }
    }

    public event Action OnFinishShoot;

    /// <summary>
    /// Subscribing in the constructor attaches the handler before Awake or any Capture call.
    /// </summary>
    public GameCapture()
    {
        isShoot.action += OnChangeShootState;
    }

    private void Awake()
    {
    }

    private void Start()
    {
        // The folder is created once at startup; CreateDirectory also builds any missing parent
        // folders.
        if (!Directory.Exists(SaveImageDirectoryPath)) {
            Directory.CreateDirectory(SaveImageDirectoryPath);
        }
    }

    /// <summary>
    /// The name is a 14-digit local timestamp, an underscore, the capture count and .png, shaped
    /// like yyyyMMddHHmmss_3.png for the fourth capture; the count also keeps shots taken in the
    /// same second apart.
    /// </summary>
    private void CreateFileName()
    {
        //ゲームを閉じたときにそのままゲームを再起動したときも同じ名前が使われないようにする
        fileName = PublicMethod.StringBuild(DateTime.Now.ToString("yyyyMMddHHmmss"), "_", CaptureCount, extention);
    }

    public void Capture()
    {
        if (isShoot.Value) {
            return;
        }
        // The coroutine is started by name, so this string must match the coroutine method's name.
        StartCoroutine("CaptureWaiting");
    }

    public IEnumerator CaptureWaiting()
    {
        isShoot.Value = true;
        CreateFileName();
        yield return new WaitForEndOfFrame();
        // CaptureScreenshot appends the path to persistentDataPath on device only; elsewhere it
        // takes the full FilePath.
        Application.CaptureScreenshot(Application.isMobilePlatform ? folderName + fileName : FilePath);

        Debug.Log("move capture =============================== ");
        Debug.Log("folderName =============================== " + folderName);
        Debug.Log("fileName =============================== " + fileName);
        Debug.Log("FilePath =============================== " + FilePath);

        while (true) {
            yield return new WaitForEndOfFrame();
            Debug.Log("wait capture ===============================................................ ");
            // Checks the full FilePath on every platform each frame, because the file may not
            // exist yet right after the capture call.
            if (File.Exists(FilePath)) {
                break;
            }
        }
        Debug.Log("wait capture 111111 ===============================................................ ");
        yield return new WaitForEndOfFrame();
        Debug.Log("wait capture 222222222222222 ===============================................................ ");

        //テクスチャを作って保存した画像を読み込んでからシェアする
        if (texture != null) {
            // The previous texture is destroyed before a new one replaces it, so repeated captures
            // do not keep old textures alive.
            Destroy(texture);
        }
        // The 0x0 size is only a starting point; LoadImage resizes the texture to the PNG's
        // dimensions.
        texture = new Texture2D(0, 0);
        byte[] imageByte = File.ReadAllBytes(LoadFile());
        texture.LoadImage(imageByte);
        Debug.Log("wait capture 333333333333 ===============================................................ ");

        CaptureCount++;
        isShoot.Value = false;
        Debug.Log("Success capture ===============================!!!!!!!!!!!!!!!!!!!!!!! ");
    }

    public string LoadFile()
    {
        return FilePath;
    }


    private void OnChangeShootState(bool _value)
    {
        if (!_value) {
            RunOnFinish();
        }
    }

    private void RunOnFinish()
    {
        if (OnFinishShoot != null) {
            OnFinishShoot();
        }
    }
}
