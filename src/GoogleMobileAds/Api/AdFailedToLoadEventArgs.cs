/*
 * Event arguments for an ad load failure, carrying a single Message string.
 */
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs: EventArgs {

		public string Message
		{get;set;}
	}
}
