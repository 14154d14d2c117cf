/*
 * Runs a startup page that brings a downloadable data package up to date on a worker thread and
 * then hands off to the game. The worker, DoExtDataUpdateWork, fetches a server list and a version
 * file. It then tries a delta package and falls back to a full one, keeping a resume record so an
 * interrupted download continues from its last saved byte offset. Worker and main thread share
 * only static fields: du_State carries progress to Update, which drives the UI, and the
 * dtttCheckNet/dtttCheckNetRet pair lets the worker ask Update for a reachability check each
 * round. Download steps wait on downloadHasChecked, which DownloadConfirm sets once the user
 * accepts or no prompt is needed.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;
using System.Collections.Generic;

public class ExtDataUp : PageBase {
	
	const bool DBG_LogV = false;
	const int kHttpTimeOut_Short = 8000;
	
	#region class _DL_Info
	/// <summary>
	/// Resume record for one download, saved as four text lines in this order: server file name,
	/// local path, total size, bytes written. BytesperSec lives only in memory.
	/// </summary>
	class _DL_Info
	{
		public string FileName;
		public string localFileName;
		public long	  FileTotalSize;
		public long   DownSize;
		public long   BytesperSec;
		public _DL_Info() {}
		/// <summary>
		/// Always returns an object. A missing file, a short file or unparsable numbers leave
		/// fields at null or 0, and a DownSize of 0 makes DownloadFileToLocalFile start over.
		/// </summary>
		public static _DL_Info	CreateFromFile( string dliPath ) {
			_DL_Info dli;
			dli = new _DL_Info();
			if( !File.Exists( dliPath ) ) return dli;
			try {
				using( StreamReader r = new StreamReader( dliPath ) ) {
					dli.FileName = r.ReadLine();
					dli.localFileName = r.ReadLine();
					long.TryParse( r.ReadLine(), out dli.FileTotalSize );
					long.TryParse( r.ReadLine(), out dli.DownSize );
				}
			} catch( Exception e ) {
				Debug.LogWarning( e.ToString() );
			}
			return dli;
		}
		/// <summary>
		/// Returns false instead of throwing when the write fails; the download loop ignores the
		/// result, so a failed save only loses resume progress.
		/// </summary>
		public bool 	SavetoFile( string dliPath ) {
			try {
				using( StreamWriter w = new StreamWriter( dliPath ) ) {
					w.WriteLine( FileName );
					w.WriteLine( localFileName );
					w.WriteLine( FileTotalSize );
					w.WriteLine( DownSize );
					w.Close();
				}
			} catch( Exception e ) {
				Debug.LogWarning( e.ToString() );
				return false;
			}
			return true;
		}
	}
	#endregion
	
	#region State
	/// <summary>
	/// States above duState_ErrorUpdate (301, 302) park the worker in its wait loop until the
	/// user's retry in Update sets the state back to duState_CheckingUpdating.
	/// </summary>
	const int duState_Idle 						= 0;
	const int duState_CheckingUpdating 			= 1;
	const int duState_DownloadConfirm			= 50;
	const int duState_DownloadingDlta  			= 100;
	const int duState_DownloadingFull  			= 101;
	const int duState_UpdatedSucess    			= 200;
	const int duState_WaitServerSelect			= 250;
	const int duState_ErrorUpdate      			= 300;
	const int duState_ErrorUpdate_NoNet      	= 301;
	const int duState_ErrorUpdate_NetErr      	= 302;
	
	SpriteText infoText;
	int curDataVer;
	int curState;
	/// <summary>
	/// Written by both the worker thread and the main thread; Update reacts whenever it differs
	/// from curState.
	/// </summary>
	static int du_State = 0;
	static int du_errCnt;
	/// <summary>
	/// Set by the worker and read by Update for the progress bar; it is null while a non-resumable
	/// download runs.
	/// </summary>
	static _DL_Info du_CurDLInfo; 
	/// <summary>
	/// Handshake: the worker sets dtttCheckNet to 1 and spins until Update clears it, after Update
	/// has set dtttCheckNetRet to 1 for no reachable network or 0 otherwise.
	/// </summary>
	static int dtttCheckNet;
	static int dtttCheckNetRet;
	
	int picCnt;
	#endregion
	
	#region public   
	public struct GameServerInfo {
		public string Name;
		public string baseUrl;
		public int part;
		public int type;
	}
	public static GameServerInfo[] GameServerList;
	public static GameServerInfo curGameServer; 
	public static GameServerInfo nowSelectedServer;
	
	#endregion
	
	#region private

	/// <summary>
	/// Holds the chosen server name as a single line under ExtDataLocalPath.
	/// </summary>
	const string SL_LocalSavName = "sl.sav";
	
	#endregion

	public override string BG_Name
	{
		get
		{
			return "ShouYe/myhome";
		}
	}
	
	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;	
		}
	}
	
	public override int BG_Botton_Y
	{
		get
		{
			return MAIN_BOTTON;
		}
	}
	
	public override void Start ()
	{
		infoText = ComUICtrl.CreatText( base.gameObject, new Vector3( 0, -58.6493f, -300 ), "info", string.Empty,
				Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f );
		infoText.gameObject.AddComponent<BlinkSprite>();

		base.Start ();
		
		// On Windows and in the macOS editor the package path is replaced by a folder path ending
		// in "/", which DoExtDataUpdateWork treats as nothing to download.
		LPK_Manager.ExtDataFullPath = LPK_Manager.ExtDataLocalPath + "/exdata"+GameConfig.LangSubfix+".lpk";
		
		if( Application.platform == RuntimePlatform.WindowsEditor 
			|| Application.platform == RuntimePlatform.WindowsPlayer
			|| Application.platform == RuntimePlatform.OSXEditor ) {		
			LPK_Manager.ExtDataFullPath = Application.dataPath + "/../ExtData/";
		}	
		// For a file path, a package saved under the name without the language suffix is moved to
		// the new name; a failed move is only logged.
		if(!LPK_Manager.ExtDataFullPath.EndsWith("/")){
			string oldPath = LPK_Manager.ExtDataLocalPath + "/exdata.lpk";
			try {
				if(File.Exists(oldPath)){
					File.Move(oldPath,LPK_Manager.ExtDataFullPath);
				}
			}
			catch(Exception){
				Debug.Log("Failed to move old lpk!"+oldPath);
			}
		}

		// The package path must be final before the worker starts, since the worker reads and
		// replaces that file.
		StartExtDataUpdate();
	}
	
	public override void OnDestroy ()
	{
		// Keeps aborting the worker until it stops. Where Thread.Abort is unsupported, it marks
		// the thread as background so it cannot keep the process alive, and stops waiting.
		if( myThread != null ) {
			while( myThread.IsAlive ) {
				try { myThread.Abort(); } catch( PlatformNotSupportedException ) { myThread.IsBackground = true; break; }
				Thread.Sleep(5);
			}
		}
		base.OnDestroy();
	}

	
	/// <summary>
	/// The request in flight, static so Update can abort it from the main thread when the network
	/// drops. Every download path sets it back to null when done.
	/// </summary>
	static System.Net.WebRequest lHttpWebRequest;
	/// <summary>
	/// Reports whether the server returns a positive content length for the file. Any exception,
	/// including a timeout after kHttpTimeOut_Short milliseconds or an abort from Update, yields
	/// false.
	/// </summary>
	static bool CheckURLCanDownload( string url, string srvfileName ) {
		bool ret = false;
		FileStream file = null;
		bool using_aliyun_cdn = url.Contains("oss.aliyuncs.com");
		try {
			lHttpWebRequest = System.Net.WebRequest.CreateDefault( 
				new System.Uri( url + srvfileName )
				);
			lHttpWebRequest.Timeout = kHttpTimeOut_Short;
			if (using_aliyun_cdn) {
			}
			ret |= lHttpWebRequest.GetResponse().ContentLength > 0;
			lHttpWebRequest.Abort();
		} catch( Exception e ) {
			Debug.LogWarning( e.ToString() );
			ret = false;
		}
		lHttpWebRequest = null;
		return ret;
	}
	/// <summary>
	/// Downloads url + srvfileName into localPath and returns true only when the bytes written
	/// equal the server's content length. With dlInfoPath null it always rewrites from scratch;
	/// otherwise it tries to resume from the record at dlInfoPath. Exceptions are logged and give
	/// false.
	/// </summary>
	static bool DownloadFileToLocalFile( string url, string srvfileName, string localPath, string dlInfoPath ) {
		System.IO.Stream responseStream = null;
		byte[] dataPkg = new byte[ 1024 * 8 ];
		int length;
		
		bool ret = false;
		FileStream file = null;
		bool using_aliyun_cdn = url.Contains("oss.aliyuncs.com");
		try
		{
			long srvFileLen = 0;
			if( dlInfoPath == null ) {
				du_CurDLInfo = null;
				file = new FileStream( localPath, FileMode.Create );
				lHttpWebRequest = System.Net.WebRequest.CreateDefault( 
					new System.Uri( url + srvfileName )
					);
				lHttpWebRequest.Timeout = kHttpTimeOut_Short;
				if (using_aliyun_cdn) {
				}
				responseStream = lHttpWebRequest.GetResponse().GetResponseStream();
				srvFileLen = lHttpWebRequest.GetResponse().ContentLength;
				// Reads 8 KB chunks until Read returns 0.
				do 
				{
					length = responseStream.Read(dataPkg, 0, dataPkg.Length);
					file.Write(dataPkg, 0, length);
				}while(length > 0);
				responseStream.Close();
				lHttpWebRequest.Abort();
				lHttpWebRequest = null;
			}
			else
			{
				_DL_Info dlInfo = _DL_Info.CreateFromFile( dlInfoPath );
				du_CurDLInfo = dlInfo;
				// Resume is tried only when the record names the same server file and local path
				// and the partial file still exists.
				if( dlInfo.DownSize > 0 
				   && srvfileName.Equals( dlInfo.FileName )
				   && localPath.Equals( dlInfo.localFileName ) 
				   && File.Exists( dlInfo.localFileName ) ) {
					file = new FileStream( localPath, FileMode.OpenOrCreate );
					// If the seek lands anywhere but the saved offset, resume is dropped and the
					// file closed, so the fresh-start branch reopens it with Create.
					if( dlInfo.DownSize != file.Seek( dlInfo.DownSize, SeekOrigin.Begin ) ) {
						dlInfo.DownSize = 0;
						file.Close();
					}
					if( dlInfo.DownSize > 0 ) {
						lHttpWebRequest = System.Net.WebRequest.CreateDefault( 
							new System.Uri( url + srvfileName )
							);
						lHttpWebRequest.Timeout = kHttpTimeOut_Short;
						// Asks for only the remainder: an HTTP range starting at DownSize or an
						// FTP content offset. A file request is seeked after opening instead.
						if( lHttpWebRequest is HttpWebRequest ) {
							if (using_aliyun_cdn) {
							}
							(lHttpWebRequest as HttpWebRequest).AddRange( (int)dlInfo.DownSize );
						} else if( lHttpWebRequest is FtpWebRequest ) {
							(lHttpWebRequest as FtpWebRequest).ContentOffset = dlInfo.DownSize;
						}
						responseStream = lHttpWebRequest.GetResponse().GetResponseStream();
						if( lHttpWebRequest is FileWebRequest ) {
							responseStream.Seek( dlInfo.DownSize, SeekOrigin.Begin );
						}
						// The remaining length must equal total minus saved offset. For example, a
						// total of 10,000,000 with 4,000,000 saved expects 6,000,000; anything
						// else restarts the download.
						if( lHttpWebRequest.GetResponse().ContentLength != dlInfo.FileTotalSize - dlInfo.DownSize ) {
							dlInfo.DownSize = 0;
							lHttpWebRequest.Abort();
							file.Close();
						}
					}
				}
				// Fresh start: truncates the local file and takes the total size from this
				// response.
				if( dlInfo.DownSize <= 0 || responseStream == null || lHttpWebRequest == null ) {
					dlInfo.FileName = srvfileName;
					dlInfo.localFileName = localPath;
					dlInfo.DownSize = 0;
					file = new FileStream( localPath, FileMode.Create );
					lHttpWebRequest = System.Net.WebRequest.CreateDefault( 
						new System.Uri( url + srvfileName )
						);
					lHttpWebRequest.Timeout = kHttpTimeOut_Short;
					responseStream = lHttpWebRequest.GetResponse().GetResponseStream();
					dlInfo.FileTotalSize = lHttpWebRequest.GetResponse().ContentLength;
				}
				srvFileLen = dlInfo.FileTotalSize;
				long hadDown = dlInfo.DownSize;
				DateTime tmEnd = DateTime.Now;
				DateTime tmStart = tmEnd;
				double bytesDown = 0;
				do 
				{
					length = responseStream.Read(dataPkg, 0, dataPkg.Length);
					file.Write(dataPkg, 0, length);
					
					// DownSize counts all bytes written, including those from earlier sessions.
					dlInfo.DownSize = hadDown + length;
					DateTime nw = DateTime.Now;
					// At most once per second, saves the record and flushes the file, so a restart
					// loses only about the last second of data.
					if( (nw - tmEnd).TotalSeconds >= 1 && length > 0 ) {
						dlInfo.SavetoFile( dlInfoPath );
						file.Flush();
						tmEnd = nw;
					}
					hadDown += length;
					double tspas = (nw - tmStart).TotalSeconds;
					bytesDown += length;
					if( tspas >= 1.0 ) {
						// Speed is an even blend of the last interval's rate and the previous
						// estimate. For example, 200,000 bytes over 1.0 s with an old estimate of
						// 100,000 gives 150,000.
						dlInfo.BytesperSec = (long)(0.5 * bytesDown / tspas + 0.5f * dlInfo.BytesperSec);
						bytesDown = 0;
						tmStart = nw;
					}
				}while(length > 0);
				responseStream.Close();
				lHttpWebRequest.Abort();
				lHttpWebRequest = null;
				// On a complete file the record is deleted so the next download starts fresh, and
				// DownSize is set to the total for the progress bar.
				if( file.Position == srvFileLen ) {
					if( File.Exists( dlInfoPath ) ) {
						File.Delete( dlInfoPath );
					}
					dlInfo.DownSize = dlInfo.FileTotalSize;
				}
			}
			// Success is judged by the final file position against the server length.
			if( file.Position != srvFileLen ) {
				ret = false;
			} else {
				ret = true;
			}
		}catch( Exception e ) {
			if( du_CurDLInfo != null ) {
				
			}
			Debug.LogWarning( e.ToString() );
		}finally {
			if( file != null ) {
				file.Close();
			}
			lHttpWebRequest = null;
		}
		return ret;
	}
	
	Thread myThread;
	DownloadPanel downloadPanel;
	/// <summary>
	/// Overwrites any earlier name; errors are only logged.
	/// </summary>
	public static void SetGameServerSelected( string ServerName ) {
		try {
			using( StreamWriter w = new StreamWriter( (LPK_Manager.ExtDataLocalPath + SL_LocalSavName) ) ) {
				w.WriteLine( ServerName );
			}
		} catch( Exception e ) {
			Debug.LogWarning( e.ToString() );
		}
	}
	
	/// <summary>
	/// Fills GameServerList once, and later calls return true at once. For one third-party config
	/// it builds a single entry from GameConfig.Url without any download; otherwise it downloads
	/// gamesrv.txt from srvURL and parses it.
	/// </summary>
	static bool DoSeverListUpdate( string srvURL ) {
		if( GameServerList != null && GameServerList.Length > 0 ) return true;
		

		if( GameConfig.ThirdParty == ThirdPartyType.TheAppsGames ) {
			GameServerList = new GameServerInfo[1];
			GameServerList[0].Name = "srv0";
			GameServerList[0].baseUrl = GameConfig.Url;
			curGameServer = GameServerList[0];
			return true;
		}
		
		string lpkpath = LPK_Manager.ExtDataLocalPath;
		string du_temp = lpkpath + "sl.tmp";
		string sl_savFileName = lpkpath + SL_LocalSavName;
		if( !DownloadFileToLocalFile( srvURL, "gamesrv.txt", du_temp, null ) ) {
			return false;
		}
		List<GameServerInfo> GameServerList_l = new List<GameServerInfo>();
		try {
			using(StreamReader sr = new StreamReader( du_temp, Encoding.UTF8 )) {
				string line = sr.ReadLine();
				while( line != null ) {
					// Text after '#' is ignored. Remaining lines need at least four ';'-separated
					// fields: name, base URL, part and type. Entries missing a name or URL are
					// dropped, and unparsable numbers become 0.
					line = line.Split( '#' )[0].Trim();
					if( line.Length > 0 ) {
						string []items = line.Split( ';' );
						MyDebug.Log( line );
						if( items.Length > 3 ) {
							GameServerInfo lServerInfo;
							lServerInfo = new GameServerInfo();
							lServerInfo.Name = items[0];
							lServerInfo.baseUrl = items[1];
							int.TryParse( items[2], out lServerInfo.part );
							int.TryParse( items[3], out lServerInfo.type );
							if( !string.IsNullOrEmpty(lServerInfo.Name) && !string.IsNullOrEmpty(lServerInfo.baseUrl) ) {
								GameServerList_l.Add( lServerInfo );
							}
						} else {
							MyDebug.LogError( "gamesrv.txt: wrong format" );
						}
					}
					line = sr.ReadLine();
				}
			}
			if( File.Exists( du_temp ) ) {
				File.Delete( du_temp );
			}
		} catch( Exception e ) {
			Debug.LogWarning( e.ToString() );
		}
		// An empty list counts as failure, so the worker tries again.
		if( GameServerList_l.Count == 0 ) {
			return false;
		}
		GameServerList = GameServerList_l.ToArray();
		curGameServer = new GameServerInfo();
		// Restores the saved server by name. If none is saved or the name no longer matches, the
		// first entry is used.
		if( File.Exists( sl_savFileName ) ) {
			try {
				using( StreamReader r = new StreamReader( sl_savFileName ) ) {
					curGameServer.Name = r.ReadLine();
				}
			} catch( Exception e ) {
				Debug.LogWarning( e.ToString() );
			}
		}
		if( !string.IsNullOrEmpty( curGameServer.Name ) ) {
			foreach( var item in GameServerList ) {
				if( curGameServer.Name.Equals( item.Name ) ) {
					curGameServer = item;
				}
			}
		}
		if( string.IsNullOrEmpty( curGameServer.baseUrl ) ) {
			curGameServer = GameServerList[0];
		}
		nowSelectedServer = curGameServer;
		return true;
	}
	
	/// <summary>
	/// Worker loop: each round counts an attempt, waits for Update's reachability check, and
	/// repeats until the installed version matches the server's. After a no-network state or a
	/// fourth failure it blocks until the user retries.
	/// </summary>
	static void DoExtDataUpdateWork() {
		// A path ending in "/" marks the folder set in Start, so no download happens.
		if(LPK_Manager.ExtDataFullPath.EndsWith("/")){
			// skip check if disable ext data
			du_State = duState_UpdatedSucess;
			return;
		}
		string ROOTURL = ServerURL.instance.Url + "etdata/";
		string du_temp = LPK_Manager.ExtDataLocalPath + "temp.tmp";
		string du_dpk = LPK_Manager.ExtDataLocalPath + "dl.tmp";
		string du_info = LPK_Manager.ExtDataLocalPath + "dl.info";
		
		string langSubfix;

		langSubfix = GameConfig.LangSubfix;
		
		string srvURLBase;
		if( Application.platform == RuntimePlatform.Android ) {
			srvURLBase = ROOTURL + "android"+langSubfix+"/";
		} else if( Application.platform == RuntimePlatform.IPhonePlayer ) {
			srvURLBase = ROOTURL + "ios"+langSubfix+"/";
		} else {
			// Every platform but iOS uses the Android folder.
			srvURLBase = ROOTURL + "android"+langSubfix+"/";
		}
		// dataVer is the installed package version reported by LPK_Manager; each round compares it
		// with the server's.
		int dataVer = LPK_Manager.CheckExtData( 1 );
		while( true ) {
			du_errCnt++;
			dtttCheckNet = 1;
			// Spins until Update on the main thread clears dtttCheckNet, so each round sees a
			// fresh reachability result.
			while( dtttCheckNet > 0 ) {
				Thread.Sleep(2);
			}
			if ( dtttCheckNetRet != 0 ) {
				du_State = duState_ErrorUpdate_NoNet;
			} else if( du_errCnt > 3 ) {
				du_State = duState_ErrorUpdate_NetErr;
			}
			// States 301 and 302 hold the worker here. du_errCnt is zeroed so the retry starts
			// with a clean count.
			while( du_State > duState_ErrorUpdate ) {
				Thread.Sleep( 1000 );
				du_errCnt = 0;
			}
			// From the second attempt on, waits three seconds before retrying.
			if( du_errCnt > 1 ) {
				Thread.Sleep(3000);
			}
			int newVer = 0;
			string lszSrv = null;
			try {
				du_State = duState_CheckingUpdating;
				if( File.Exists( du_temp ) ) {
					File.Delete( du_temp );
				}
				if ( !DoSeverListUpdate( ROOTURL ) ) {
					du_State = duState_ErrorUpdate;
					continue;
				}
				if( !DownloadFileToLocalFile( srvURLBase, "dataver.txt", du_temp, null ) ) {
					du_State = duState_ErrorUpdate;
					continue;
				}
				// In dataver.txt, the first line starts with the version number before any ';'.
				// The second line is read only for a positive version and may name another
				// download base URL.
				using( StreamReader sr = new StreamReader( du_temp ) ) {
					string version = sr.ReadLine();
					if( version != null && version.Length > 0 ) {
						string []items = version.Split( ';' );
						int.TryParse( items[0], out newVer );
						if( newVer > 0 ) {
							lszSrv = sr.ReadLine();
						}
					}
				}
				if( newVer == 0 ) {
					du_State = duState_ErrorUpdate;
					continue;
				}
				if( newVer == dataVer ) {
					du_State = duState_UpdatedSucess;
					break;
				}
				// From the third attempt on, the alternate URL is dropped in favour of srvURLBase.
				if( string.IsNullOrEmpty( lszSrv ) || du_errCnt > 2 ) {
					lszSrv = srvURLBase;
				}
				// With a package installed, first tries a delta named d_<old>_<new>.dpk, for
				// example d_12_15.dpk to go from 12 to 15, merged into the existing package.
				if( dataVer != 0 ) {
					du_State = duState_DownloadingDlta;
					// Waits for DownloadConfirm, which Update calls when it sees the new state.
					while( !downloadHasChecked ) {
						Thread.Sleep( 1000 );
					}
					if( DownloadFileToLocalFile( lszSrv, "d_"+dataVer+"_"+newVer+".dpk", du_dpk, du_info ) ) {
						LPK_Manager.MergeExtData( du_dpk );
						File.Delete( du_dpk );
						dataVer = LPK_Manager.CheckExtData( newVer );
					}
				}
				// If the delta did not reach newVer, or nothing was installed, falls back to the
				// full <newVer>.lpk, but only when the server reports it as non-empty.
				if( newVer  == dataVer ) {
					du_State = duState_UpdatedSucess;
				} else if( CheckURLCanDownload( lszSrv, newVer+".lpk" ) ) {
					du_State = duState_DownloadingFull;
					while( !downloadHasChecked ) {
						Thread.Sleep( 1000 );
					}
					// The old package is deleted before the full download starts, and the finished
					// file is moved into its place.
					if( File.Exists( LPK_Manager.ExtDataFullPath ) ) {
						File.Delete( LPK_Manager.ExtDataFullPath );
					}
					if( DownloadFileToLocalFile( lszSrv, newVer+".lpk", du_dpk, du_info ) ) {
						File.Move( du_dpk, LPK_Manager.ExtDataFullPath );
						dataVer = LPK_Manager.CheckExtData( newVer );
					}
				}
				if( File.Exists( du_temp ) ) {
					File.Delete( du_temp );
				}
				if( newVer == dataVer ) {
					du_State = duState_UpdatedSucess;
				} else {
					du_State = duState_ErrorUpdate;
				}
			} catch( Exception e ) {
				Debug.LogWarning( e.ToString() );
				du_State = duState_ErrorUpdate;
			}
			// Only success ends the loop; every error state leads to another round.
			if( du_State == duState_UpdatedSucess ) {
				return;
			}
		}
	}
	

	
	void		StartExtDataUpdate()
	{
		// Resets to idle so Update's first state change reflects the new worker.
		du_State = duState_Idle;
		myThread = new Thread(new ThreadStart(DoExtDataUpdateWork));
		myThread.Start();
	}
	
    /// <summary>
    /// Runs each frame on the main thread. It answers the worker's reachability check and turns
    /// state changes into text, prompts or a progress panel; on success it starts the game.
    /// </summary>
    protected override void Update()
    {
        base.Update();
		// magic to test web request in main thread in a way that can be aborted...
		if( Application.internetReachability == NetworkReachability.NotReachable ) {
			dtttCheckNetRet = 1;
			System.Net.WebRequest hr = lHttpWebRequest;
			if( hr != null ) {
				hr.Abort();
				Thread.Sleep( 1 );
			}
		} else {
			dtttCheckNetRet = 0;
		}
		// Clearing this releases the worker's spin-wait.
		dtttCheckNet = 0;
        picCnt++;
        // Prompts and text change only on a state change, so DownloadConfirm runs once for each
        // entry into a downloading state.
        if (curState != du_State)
        {
            curState = du_State;
            if (curState == duState_CheckingUpdating)
            {
                infoText.Text = ConstString.CHECK_UPDATING;
            }
            else if (curState == duState_DownloadingDlta)
            {
				DownloadConfirm( ConstString.DOWNLOAD_DELTA );
            }
            else if (curState == duState_DownloadingFull)
            {
				DownloadConfirm( ConstString.DOWNLOAD_FULL );
            }
            else if (curState == duState_ErrorUpdate )
            {
                infoText.Text = ConstString.DOWNLOAD_ERROR;
            }
            else if( curState == duState_ErrorUpdate_NoNet ) {
				// The retry button sets the state back to checking, which releases the worker's
				// wait loop.
				PopWindowRoot.instance.MsgBox(ConstString.WANG_LUO_WEI_LIAN_JIE, ConstString.CHONG_SHI, delegate(){du_State = duState_CheckingUpdating;} );
            }
            else if( curState == duState_ErrorUpdate_NetErr ) {
				PopWindowRoot.instance.MsgBox(ConstString.WANG_LUO_CUO_WU, ConstString.CHONG_SHI, delegate(){du_State = duState_CheckingUpdating;} );
            }
        }
		if( curState == duState_DownloadingDlta || curState == duState_DownloadingFull ) {
			_DL_Info info = du_CurDLInfo;
			if( info != null ) {
				// Progress needs a known total. For example, 3,145,728 of 10,485,760 bytes shows
				// "[3MB/10MB]" and 30 percent.
				if( info.FileTotalSize > 0 ) {
					float percent = (float)info.DownSize / (float)info.FileTotalSize;
					if (downloadPanel == null) {
						downloadPanel = MyPanelBase.CreatePanel<DownloadPanel>(this.transform, Vector3.back);
					}
                    string str = "[" + GetContent(info.DownSize) + "/" + GetContent(info.FileTotalSize) + "]" + percent.ToString("P");
					downloadPanel.SetData( percent, str );
				}
			}
		}
        if (curState == duState_UpdatedSucess )
        {
            infoText.Text = string.Empty;
            
            if (downloadPanel != null)
            {
                GameObject.Destroy(downloadPanel.gameObject);
            }
			// Moving to duState_WaitServerSelect makes this branch run only once. When a server
			// list exists, the chosen server's URL becomes active and its name is saved first.
			if( GameServerList == null || GameServerList.Length == 0 ) {
				myStartGame();
				curState = du_State = duState_WaitServerSelect;
			} else {
				ServerURL.instance.Url = curGameServer.baseUrl;
				SetGameServerSelected( curGameServer.Name );
				myStartGame();
				curState = du_State = duState_WaitServerSelect;
			}
        }
    }

    /// <summary>
    /// Integer division truncates and the thresholds are strict, so exactly 1024 shows "1024B"
    /// while 1536 shows "1KB".
    /// </summary>
    string GetContent(long content)
    {
        if (content > 1024 * 1024)
        {
            return string.Empty + content / (1024 * 1024) + "MB";
        }
        else if (content > 1024)
        {
            return string.Empty + content / 1024 + "KB";
        }
        return string.Empty + content + "B";
    }
	/// <summary>
	/// Shared with the worker. Once true it stays true, so the user confirms at most once per run.
	/// </summary>
	static bool downloadHasChecked = false;
	void DownloadConfirm(string text)
	{

		// For configs 6 and 8, the user must accept a prompt showing the size when it is known, or
		// quit the app. Other configs proceed at once.
		if( (GameConfig.curConfig == 8 || GameConfig.curConfig == 6)  && !downloadHasChecked  ) {
				PopWindowRoot.instance.MsgBox(string.Format(ConstString.DOWNLOAD_CONFIRM, du_CurDLInfo != null? ("("+GetContent(du_CurDLInfo.FileTotalSize)+")"): string.Empty), ConstString.TUI_CHU, Application.Quit,ConstString.XIA_ZAI,
					         delegate {
							downloadHasChecked = true;
							infoText.Text = text;
					
				}
					);
		} else {
			downloadHasChecked = true;
			infoText.Text = text;
		}
	}
	
	/// <summary>
	/// Initializes the package and string table, takes two network messages from that table, then
	/// opens the loading page.
	/// </summary>
	public static void myStartGame() {
		LPK_Manager.InitExtData( (int)GameConfig.Language);
		edStr.CreateInst( "strlib" + GameConfig.LangSubfix );
		AppActions.TimeOutString = edStr.Inst.GetStr( "TimeOutString" );
		AppActions.NET_MESSAGE_ERR = edStr.Inst.GetStr( "NET_MESSAGE_ERR" );
		PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
	}
	
}
