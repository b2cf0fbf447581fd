#define ANIMATED_GIFS_PRO

using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace TalroDor.VSGIF {
public partial class GIFElement : MonoBehaviour {

#if ANIMATED_GIFS_PRO
	IEnumerator PreProcessFramesEndCoroutine( string rootFileName )
	{
		this.workerIsDone = false;

		this.fileName = MovieDirectory + "/" + rootFileName + ".gif";
        print("기타 아이템, 날개, 펫, 말풍선, 글자 아이템들은 여러 개 상품을 배치할 수 있습니다." + MovieDirectory);
        print(@"1O" + rootFileName);
        print(@"ImagesAni/F/" + this.fileName);

		// Get all frames
		List<AnimatedGifFrame> data = new List<AnimatedGifFrame>( this.m_Frames.Count );
		Texture2D tex = new Texture2D(this.gifSettings.m_width, this.gifSettings.m_height, TextureFormat.RGB24, false);
		tex.hideFlags = HideFlags.HideAndDontSave;
		tex.wrapMode = TextureWrapMode.Repeat;
		tex.filterMode = FilterMode.Point;
		tex.anisoLevel = 0;

		while ( this.m_Frames.Count > 0 ) {
			RenderTexture frame = this.m_Frames.Dequeue();
			AnimatedGifFrame record = this.ReadFrame( frame, tex );

			data.Add( record );
			this.DestroyFrame( frame );

			// Give some time to other process
			yield return null;
		}

		// Destroy processing resources
		this.DestroyFrame( tex );

		this.SetCurrentState( GIFElementState.Paused );

		if ( this.OnPreProcessingDone != null )
			this.OnPreProcessingDone();

		// Encoder that will be use in other thread.
		GIFEncoder encoder = new GIFEncoder( this.gifSettings.repeat, this.gifSettings.quality );
		encoder.SetDelay( Mathf.RoundToInt( this.m_TimePerFrame * 1000 ) );
		encoder.SetWatermark( this.m_Watermark );

		// Worker that will save to file GIF
		ImportThread worker = new ImportThread( this.gifSettings.WorkerPriority ) {
			encoder = encoder,
			items = data, // frames that will be save.
			path = this.fileName, // file path to save.
			onComplete = this.FileSaved, // delegate to tell when is done
			onProgress = this.OnFileSaveProgress // delegate to get progress.
		};

		worker.Start();
	}
#endif

	IEnumerator UploadToGiphyCoroutine( string path, Action<string> onUploaded )
	{
		// Wait until the file worker is done.
		while ( !this.workerIsDone )
			yield return null;

		WWW www = new WWW( path );
		yield return www;

		if ( !string.IsNullOrEmpty( www.error ) )
			yield break;

		this._gifBytes = www.bytes;
		this._gifByteCount = (uint)this._gifBytes.Length;

		WWWForm form = new WWWForm();
		form.AddField( "api_key", this.gifSettings.giphyKey );
		form.AddField( "username", this.gifSettings.username );
		form.AddBinaryData( "file", this._gifBytes, "gif", "image/gif" );

		www = new WWW( "https://upload.giphy.com/v1/gifs", form );
		yield return www;

		if ( !string.IsNullOrEmpty( www.error ) )
			yield break;

		GiphyJson json = JsonUtility.FromJson<GiphyJson>( www.text );
		string url = "https://giphy.com/gifs/" + json.data.id;

		if ( onUploaded != null )
			onUploaded( url );
	}
}
}
