/*
 * Holds one contact as public fields with no behaviour of its own. Every value is a string except
 * Anniversary and XREV, which are DateTime, so code that fills or writes a contact reads and sets
 * the fields directly. Addresses come both as one whole string and as separate parts.
 */
using System;

namespace PrinoVex.Excel2vCard
{
    /// <summary>
    /// One contact read from a sheet row, as WriteToVcard turns it into a card. A field left null
    /// or empty is not written; an unset date stays DateTime.MinValue.
    /// </summary>
    public class ContactItem
    {
        /// <summary>
        /// This enum has two values. Gsuit is first, so it has the value 0.
        /// </summary>
        public enum ContactType
        {
            Gsuit,
            Icloud
        }

        /// <summary>
        /// Until something assigns this field, it holds Gsuit, the enum's zero value.
        /// </summary>
        public ContactType m_enumContactType;
        public string OutlookVersion;

        /// <summary>
        /// FullName is a field of its own. Nothing in this class builds it from the separate name
        /// parts.
        /// </summary>
        public string FirstName, MiddleName, LastName, FullName, NickName, Initials, Title, Prefix, Suffix;
        public string YomiFirstName, YomiLastName, YomiCompanyName, Fax1OriginalDisplayName;
        public string CompanyName, Department, JobTitle, Profession, ManagerName, AssistantName, Spouse;
        /// <summary>
        /// Birthday is kept as text, unlike Anniversary. An unset birthday is therefore null rather
        /// than a date value.
        /// </summary>
        public string Birthday, Gender, Hobby, Language, Categories, Notes, Body;
        /// <summary>
        /// These two fields are value types, so they can never be null the way the string fields
        /// beside them can.
        /// </summary>
        public DateTime Anniversary, XREV;

        public string Email1Address, Email2Address, Email3Address, Email1DisplayName, IMAddress, InternetFreeBusyAddress;
        public string WebPage, PersonalHomePage, BusinessHomePage, PHOTOURL;
        public string GoogleTalk, AIM, Yahoo, QQ, MSN, ICQ, JabberID, Skype, FaceBook, GaduGadu;
        public string XSKYPE_USERNAME, XSKYPE_SEX, XSKYPE_COUNTRY, XSKYPE_PROFILE, XTimeZone;
        public string XROLE, XKIND, XMEMBER, UID, XPRODID, User1, User2, User3, User4;

        /// <summary>
        /// Each address kind has a whole-address string plus split parts. Either form can be set
        /// without the other.
        /// </summary>
        public string BusinessAddress, BusinessAddressPostOfficeBox, BusinessAddressStreet, BusinessAddressCity;
        public string BusinessAddressState, BusinessAddressPostalCode, BusinessAddressCountry;
        public string HomeAddress, HomeAddressPostOfficeBox, HomeAddressStreet, HomeAddressCity;
        /// <summary>
        /// Home and other addresses have a country code, but business addresses have none.
        /// </summary>
        public string HomeAddressState, HomeAddressPostalCode, HomeAddressCountry, HomeAddressCountryCode;
        public string OtherAddress, OtherAddressPostOfficeBox, OtherAddressStreet, OtherAddressCity;
        public string OtherAddressState, OtherAddressPostalCode, OtherAddressCountry, OtherAddressCountryCode;
        public string MailingAddress, XMS_OL_DEFAULT_POSTAL_ADDRESS;

        public string MobileTelephoneNumber, XIPhone, HomeTelephoneNumber, Home2TelephoneNumber, HomeFaxNumber;
        public string BusinessTelephoneNumber, Business2TelephoneNumber, BusinessFaxNumber, XMainPhone;
        public string CompanyMainTelephoneNumber, PrimaryTelephoneNumber, OtherTelephoneNumber, OtherFaxNumber;
        public string AssistantTelephoneNumber, CallbackTelephoneNumber, CarTelephoneNumber, PagerNumber;
        public string RadioTelephoneNumber, TTYTDDTelephoneNumber, ISDNNumber, TelexNumber;
    }
}
