/// <summary>
/// On start, this component either uploads the Texture2D on its renderer's material to a web
/// address or downloads it back and puts it on the material. Each request builds a fresh ES2Web
/// from url and a settings object taken from the filename, tag and credential fields. Upload runs
/// only when a Texture2D is found. A download that succeeds is followed by a delete request with
/// the same settings.
/// </summary>
public class UploadDownloadTexture : UnityEngine.MonoBehaviour {
	public enum StorageMode
	{
		Upload,
		Download
	}

	public UploadDownloadTexture.StorageMode mode;

	public string url = "http://www.server.com/ES2.php";

	public string filename = "textureFile.txt";

	public string textureTag = "textureTag";

	public string webUsername = "ES2";

	public string webPassword = "YOUR_WEB_PASSWORD";

	private void Start()
	{
		if (this.mode == UploadDownloadTexture.StorageMode.Upload)
		{
			UnityEngine.Texture2D texture2D = this.GetTexture();
			if (texture2D == null)
			{
				UnityEngine.Debug.LogError("There is no texture attached to this object.");
			}
			else
			{
				base.StartCoroutine(this.UploadTexture(texture2D));
			}
		}
		else
		{
			base.StartCoroutine(this.DownloadTexture());
		}
	}

	private System.Collections.IEnumerator UploadTexture(UnityEngine.Texture2D texture)
	{
		ES2Web web = new ES2Web(this.url, this.GetSettings());
		// Yielding the nested coroutine waits for the request to finish, so isError is read only
		// after the response.
		yield return base.StartCoroutine(web.Upload<UnityEngine.Texture2D>(texture));
		if (web.isError)
		{
			UnityEngine.Debug.LogError(web.errorCode + ":" + web.error);
		}
		else
		{
			UnityEngine.Debug.Log("Uploaded Successfully. Reload scene to load texture into blank object.");
		}
	}

	private System.Collections.IEnumerator DownloadTexture()
	{
		ES2Web web = new ES2Web(this.url, this.GetSettings());
		yield return base.StartCoroutine(web.Download());
		if (web.isError)
		{
			// Error code "05" ends the coroutine without logging; every other error code is
			// logged.
			if (web.errorCode == "05")
			{
				yield break;
			}
			UnityEngine.Debug.LogError(web.errorCode + ":" + web.error);
		}
		else
		{
			// The texture is read under textureTag, the same tag GetSettings supplies when
			// uploading.
			this.SetTexture(web.Load<UnityEngine.Texture2D>(this.textureTag));
			// The delete runs only after the texture has been applied.
			yield return base.StartCoroutine(this.DeleteFile());
			UnityEngine.Debug.Log("Texture successfully downloaded and applied to blank object.");
		}
	}

	private System.Collections.IEnumerator DeleteFile()
	{
		ES2Web web = new ES2Web(this.url, this.GetSettings());
		yield return base.StartCoroutine(web.Delete());
		if (web.isError)
		{
			UnityEngine.Debug.LogError(web.errorCode + ":" + web.error);
		}
	}

	private UnityEngine.Texture2D GetTexture()
	{
		UnityEngine.Renderer component = base.GetComponent<UnityEngine.Renderer>();
		if (component.material != null && component.material.mainTexture != null)
		{
			// The "as" cast gives null when mainTexture is not a Texture2D, which Start logs as a
			// missing texture.
			return component.material.mainTexture as UnityEngine.Texture2D;
		}
		return null;
	}

	private void SetTexture(UnityEngine.Texture2D texture)
	{
		UnityEngine.Renderer component = base.GetComponent<UnityEngine.Renderer>();
		if (component.material != null)
		{
			component.material.mainTexture = texture;
		}
		else
		{
			UnityEngine.Debug.LogError("There is no material attached to this object.");
		}
	}

	private ES2Settings GetSettings()
	{
		// A new settings object is built on every call, so field changes apply to the next
		// request.
		ES2Settings eS2Settings = new ES2Settings();
		eS2Settings.webFilename = this.filename;
		eS2Settings.tag = this.textureTag;
		eS2Settings.webUsername = this.webUsername;
		eS2Settings.webPassword = this.webPassword;
		return eS2Settings;
	}
}
