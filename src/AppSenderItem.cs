/*
 * Holds one person's record as plain get/set properties: names, job title, dates, phones, email,
 * address parts, the Married and IsMaleOrFemale flags, and CV text, file and server path. No
 * property validates or derives anything, and Age is stored on its own rather than computed from
 * DateOfBirth.
 */
using System;

namespace JalvoTo
{
	public class AppSenderItem
	{
		private int iID;
		private string sSurename;
		private string sForName;
		private string sJobTitle;
		/// <summary>
		/// DateTime can't be null, so both dates keep default(DateTime) until set;
		/// IsAvailabilityDateNull and IsBirthDateNull carry whether a date is missing, and nothing
		/// here keeps a date and its flag in step.
		/// </summary>
		private DateTime dtAvailableDate;
		private DateTime dtDateOfBirth;
		private int iAge;
		private string sHomePhone;
		private string sWorkPhone;
        /// <summary>
        /// sMobile is left out of the constructor's chain of empty-string assignments, so Mobile
        /// returns null, not an empty string, until it is set.
        /// </summary>
        private string sMobile;
        private string sEmail;
		private string sZipCode;
        private string sAddress;
		private string sHouseNumber;
		private string sStreet;
		private string sCity;
		private string sSubUrb;
		private string sCounty;
		private string sCountry;
		private bool bMarried;
		private bool bIsMaleOrFemale;
		private string sCV;
		private string sCVFile;
		private string sCVPathOnServer;
		/// <summary>
		/// Defaults to 0.
		/// </summary>
		private int iOwnerID;
		/// <summary>
		/// Both start false, so a new instance reports its dates as present even though they still
		/// hold default(DateTime).
		/// </summary>
		private bool bIsAvailabilityDateNull = false;
		private bool bIsBirthDateNull = false;

		public AppSenderItem()
		{
			// ID and Age start at -1 until a caller sets them.
			iID = -1;
			iAge = -1;
			// Every string field except sMobile starts empty, so callers can compare these with
			// String.Empty without a null check.
			sSurename = sForName = sJobTitle = sHomePhone = 
			sWorkPhone = sEmail = sZipCode = sAddress = 
			sHouseNumber = sStreet = sCity = sSubUrb = 
			sCounty = sCountry = sCV = sCVPathOnServer = sCVFile = String.Empty;
			bIsMaleOrFemale = bMarried = false;
		}

		// properies
		public int ID
		{
			get{return iID;}
			set{iID = value;}
		}
		public int OwnerID
		{
			get{return iOwnerID;}
			set{iOwnerID = value;}
		}
		public int Age
		{
			get{return iAge;}
			set{iAge = value;}
		}
		public string Surename
		{
			get{return sSurename;}
			set{sSurename = value;}
		}
		public string Forname
		{
			get{return sForName;}
			set{sForName = value;}
		}
		public string JobTitle
		{
			get{return sJobTitle;}
			set{sJobTitle = value;}
		}
		public DateTime AvailableDate
		{	
			get{return dtAvailableDate;}
			set{dtAvailableDate = value;}
		}
		public DateTime DateOfBirth
		{
			get{return dtDateOfBirth;}
			set{dtDateOfBirth = value;}
		}
		public string WorkPhone
		{
			get{return sWorkPhone;}
			set{sWorkPhone = value;}
		}
		public string HomePhone
		{
			get{return sHomePhone;}
			set{sHomePhone = value;}
		}
        public string Mobile
        {
            get { return sMobile; }
            set { sMobile = value; }
        }
        public string Email
		{
			get{return sEmail;}
			set{sEmail = value;}
		}
		public string ZipCode
		{
			get{return sZipCode;}
			set{sZipCode = value;}
		}
		public string Address
		{
			get{return sAddress;}
			set{sAddress =value;}
		}
		public string HouseNumber
		{
			get{return sHouseNumber;}
			set{sHouseNumber = value;}
		}
		public string Street
		{
			get{return sStreet;}
			set{sStreet = value;}
		}
		public string City
		{
			get{return sCity;}
			set{sCity = value;}
		}
		public string SubUrb
		{
			get{return sSubUrb;}
			set{sSubUrb = value;}
		}
		public string County
		{
			get{return sCounty;}
			set{sCounty = value;}
		}
		public string Country
		{
			get{return sCountry;}
			set{sCountry = value;}
		}
		public bool Married
		{
			get{return bMarried;}
			set{bMarried = value;}
		}
		public bool IsMaleOrFemale
		{
			get{return bIsMaleOrFemale;}
			set{bIsMaleOrFemale = value;}
		}
		public string CV
		{
			get{return sCV;}
			set{sCV = value;}
		}
		public string CVFile
		{
			get{return sCVFile;}
			set{sCVFile = value;}
		}

		public bool IsAvailabilityDateNull
		{
			get{return bIsAvailabilityDateNull;}
			set{bIsAvailabilityDateNull = value;}
		}

		public bool IsBirthDateNull
		{
			get{return bIsBirthDateNull;}
			set{bIsBirthDateNull = value;}
		}

		public string CVPathOnServer
		{
			get{return sCVPathOnServer;}
			set{sCVPathOnServer = value;}
		}
	}
}
