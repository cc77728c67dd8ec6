/*
 * Sets up Mobilecore interstitial and stickeez ad units on Android, passes the SDK's callbacks
 * back through this Unity object, and offers show and hide methods for the game. Start builds the
 * MobilecoreAndroid wrapper, registers this object for ad unit events and loads both units; the
 * same trigger arrays are reused for later reloads and shows. A unit that reports
 * AD_UNIT_DISMISSED is loaded again.
 */
using UnityEngine;
using UnityAndroid;

public class mCore : MonoBehaviour, MobilecoreOnAdUnitEventListener, MobilecoreCallbackListener
{

	public const string DEV_HASH = "YOUR_MOBILECORE_DEV_HASH";
	
	/// <summary>
	/// Created in Start; OnRawEvent checks it for null before use, the other methods use it
	/// directly.
	/// </summary>
	MobilecoreAndroid mMobilecoreAndroid;
	
	/// <summary>
	/// The first entry of each array is the trigger passed to the show calls, while the whole array
	/// is passed on every load of that unit.
	/// </summary>
	string[] triggersArrayInterstitial = new string[] {"AD_UNIT_SHOW"};
	string[] triggersArrayStickeez = new string[] {"AD_UNIT_SHOW"};
	
	void Start()
	{
		var adUnits = new string[]
		{
			"ad_unit_interstitial",     // optional interstitial
			"ad_unit_stickeez",         // optional stickeez
		};

		// required 
		mMobilecoreAndroid = new MobilecoreAndroid( DEV_HASH,  0, gameObject,  adUnits);
		// required if you want to use Mobilecore UnityAPI success/failure callbacks
		mMobilecoreAndroid.SetAdUnitEventListener(this);
		
		// optional
		mMobilecoreAndroid.LoadAdUnit("ad_unit_interstitial", triggersArrayInterstitial);
		mMobilecoreAndroid.LoadAdUnit("ad_unit_stickeez", triggersArrayStickeez);
		
		// optional
		mMobilecoreAndroid.SetStickeezPosition(12);
	}

	public void Update()
	{
		// required
		if( Input.GetKeyUp( KeyCode.Escape ) )
		{
			// A true result means the SDK consumed the Escape press, so Update stops there.
			if( mMobilecoreAndroid.OnBackPressed() )
				return;
		}
	}
// INTERSTITIAL responses
		public void OnConfirmation( string responseString )
		{
			// Response strings not listed here fall through the switch and are ignored.
			switch( responseString )
			{
				case "INTERSTITIAL_BACK":
					print("OnConfirmation, CallbackEvent.INTERSTITIAL_BACK");
				break;
		
				case "INTERSTITIAL_NOT_READY":
					print("OnConfirmation, CallbackEvent.INTERSTITIAL_NOT_READY");
				break;
		
				case "INTERSTITIAL_QUIT":
					print("OnConfirmation, CallbackEvent.INTERSTITIAL_INTERSTITIAL_QUIT");
				break;
				
				case "INTERSTITIAL_ALREADY_SHOWING":
					print("OnConfirmation, CallbackEvent.INTERSTITIAL_ALREADY_SHOWING");
				break;
				
				case "INTERSTITIAL_SHOW_ERROR":
					print("OnConfirmation, CallbackEvent.INTERSTITIAL_SHOW_ERROR");
				break;
			}
		}
		
		// required
		public void OnRawEvent( string rawEventString )
		{
			// Raw events that arrive while the wrapper is null are dropped.
			if( mMobilecoreAndroid != null )
			{
				mMobilecoreAndroid.ProcessRawEvent( rawEventString );
			}
		}
		
		// optional to receive ad unit callbacks
		public void OnAdUnitEvent( string adUnit, string eventType, string[] triggers )
		{
			// A dismissed unit is loaded again with the same triggers so a later show call has an
			// ad to display; unit names and event types are compared ignoring case.
			if (adUnit.Equals("ad_unit_interstitial", System.StringComparison.OrdinalIgnoreCase ) && eventType.Equals("AD_UNIT_DISMISSED", System.StringComparison.OrdinalIgnoreCase))
				mMobilecoreAndroid.LoadAdUnit("ad_unit_interstitial", triggersArrayInterstitial);
			
			if (adUnit.Equals("ad_unit_stickeez", System.StringComparison.OrdinalIgnoreCase ) && eventType.Equals("AD_UNIT_DISMISSED", System.StringComparison.OrdinalIgnoreCase))
				mMobilecoreAndroid.LoadAdUnit("ad_unit_stickeez", triggersArrayStickeez);
			
			if( adUnit.Equals( "ad_unit_interstitial", System.StringComparison.OrdinalIgnoreCase ) )
			{
				print("INTERSTITIAL event: " + eventType );
			}
			else if( adUnit.Equals( "ad_unit_stickeez", System.StringComparison.OrdinalIgnoreCase ) )
			{
				print ("STICKEEZ event: " + eventType );
			}
		}
		
		public void mCoreShowAd()
		{
			Debug.Log ("@@@ mCore show ad");
			// Display the interstitial ad. Immediately after the call you can test the result of the show with success and failure event.
			mMobilecoreAndroid.ShowInterstitial(triggersArrayInterstitial[0]);
		}
		
		public void mCoreShowSticker()
		{
			Debug.Log ("@@@ mCore show sticker");
			//Display sticker
			mMobilecoreAndroid.ShowStickee(triggersArrayStickeez[0]);
			// The position is set again after each show, using the same value Start sets.
			mMobilecoreAndroid.SetStickeezPosition(12);
		}
		
		public void mCoreHideSticker()
		{
			Debug.Log ("@@@ mCore hide sticker");
			//Remove sticker
			mMobilecoreAndroid.HideStickee();
		}
	}
