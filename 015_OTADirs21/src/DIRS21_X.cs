/*
 * Plain data classes for reservations, payments, guest profiles, rates, and update requests with
 * their responses. None of them has behaviour beyond a few default values. Larger objects are
 * built by nesting: a Reservation holds rooms, profiles, payment and URLs; a room holds its rate,
 * and the rate holds per-day prices; an UpdateRequest holds product updates with date ranges.
 * Nothing here validates or links fields, so every consistency rule between them is left to the
 * code that fills them.
 */
using System;
using System.Collections.Generic;


namespace OTADirs21 {


    /// <summary>
    /// Payment data has two branches: the prepayment details, and a process that wraps one
    /// transaction. Nothing initializes either branch, so both may be null.
    /// </summary>
    public class PaymentElement {
        public PrepaymentElement Prepayment { get; set; }
        public PaymentProcessElement PaymentProcesses { get; set; }
    }

    public class PaymentProcessElement {
        public PaymentTransactionElement PaymentTransaction { get; set; }
    }

    public class PaymentTransactionElement {
        public string ID { get; set; }
        public string Token { get; set; }
    }

    /// <summary>
    /// Price data for one day of a rate. Every value except _id is nullable, so a field that was
    /// never set stays null instead of becoming 0 or DateTime.MinValue.
    /// </summary>
    public class PerDayElement {

        public long _id { get; set; }

        public string RateName { get; set; }

        public string RateDescription { get; set; }

        public double? Amount { get; set; }

        public DateTime? Date { get; set; }

        public bool? IsPackage { get; set; }

        /// <summary>
        /// VAT is stored separately from Amount, and nothing here derives one from the other.
        /// </summary>
        public double? VAT { get; set; }
    }


    public class PersonalElement {
        public string Gender { get; set; }

        public string Givenname { get; set; }

        public LanguageElement Language { get; set; }

        public string Lastname { get; set; }

        public string Middlename { get; set; }

        public string Salutation { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// BirthdaySpecified and Birthday are independent auto-properties. Setting a date does not
        /// set the flag, so a caller can end up with a date and the flag false, or with the flag
        /// true and a null date.
        /// </summary>
        public bool BirthdaySpecified { get; set; }

        public DateTime? Birthday { get; set; }
    }





    /// <summary>
    /// Amount is a nullable number, while Method, Reference and CCType are free text with no format
    /// enforced here.
    /// </summary>
    public class PrepaymentElement {
        public double? Amount { get; set; }

        public string Method { get; set; }

        public string Reference { get; set; }

        public string CCType { get; set; }
    }


    public class ProductUpdates {
        /// <summary>
        /// DateRanges starts as an empty list, so callers can add to a new ProductUpdates without a
        /// null check. The other list properties in these classes start as null.
        /// </summary>
        public List<DateRangesElement> DateRanges { get; set; } = new List<DateRangesElement>();


        public long _id { get; set; }

    }


    /// <summary>
    /// Each optional part of a profile is paired with a ...Specified flag. The flags are separate
    /// auto-properties, so assigning a value leaves its flag false until the caller sets it too.
    /// </summary>
    public class ProfileInfoElement {
        /// <summary>
        /// Type is a plain int with no enum, and its values are not defined in this class.
        /// </summary>
        public int Type { get; set; }


        public string RoomGUID { get; set; }

        public bool RoomGUIDSpecified { get; set; }


        public List<AddressElement> Address { get; set; }

        public bool AddressSpecified { get; set; }


        public string Comment { get; set; }

        public bool CommentSpecified { get; set; }


        public CommunicationElement Communication { get; set; }

        public bool CommunicationSpecified { get; set; }


        public CompanyElement Company { get; set; }

        public bool CompanySpecified { get; set; }


        public string IATA { get; set; }

        public bool IATASpecified { get; set; }


        public PersonalElement Personal { get; set; }

        public bool PersonalSpecified { get; set; }


        /// <summary>
        /// IsPersonalSplitDone has no Specified partner and starts false. Nothing in these classes
        /// reads or sets it.
        /// </summary>
        public bool IsPersonalSplitDone { get; set; }


        public AffiliatesElement Affiliates { get; set; }

        public bool AffiliatesSpecified { get; set; }
    }

    /// <summary>
    /// Amount is a string here, unlike the numeric amounts in PerDayElement and PrepaymentElement,
    /// so it has to be parsed before any arithmetic.
    /// </summary>
    public class ProgramElement {

        public long _id { get; set; }

        public string Amount { get; set; }


        public string Code { get; set; }


        public string Name { get; set; }


        public string Number { get; set; }
    }

    public class PropertyElement {

        public long _id { get; set; }

        public string Name { get; set; }
    }


    /// <summary>
    /// AgeMin and AgeMax are non-nullable and default to 0. Nothing checks that AgeMin is not
    /// greater than AgeMax.
    /// </summary>
    public class RangeElement {

        public long _id { get; set; }

        public int AgeMax { get; set; }

        public int AgeMin { get; set; }
    }

    /// <summary>
    /// RateElement stores TotalAmount as a string and PerDay as a single element. RatesElement,
    /// used by RoomElement, stores TotalAmount as a double? and PerDay as a list.
    /// </summary>
    public class RateElement {

        public long _id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }


        public string Description { get; set; }

        public bool IsPackage { get; set; }


        public string TotalAmount { get; set; }


        public PerDayElement PerDay { get; set; }

    }

    /// <summary>
    /// TotalAmount is not computed from PerDay. For example, two days priced 80 and 90 leave
    /// TotalAmount null unless a caller sets it to 170.
    /// </summary>
    public class RatesElement {

        public long _id { get; set; }

        /// <summary>
        /// Board is a nullable int, so a missing board value stays null rather than 0.
        /// </summary>
        public int? Board { get; set; }


        public string Currency { get; set; }


        public bool IsPackage { get; set; }


        public List<PerDayElement> PerDay { get; set; }

        public double? TotalAmount { get; set; }
    }


    /// <summary>
    /// Every restriction and occupancy value, including _id, is a string, so callers must format
    /// and parse numbers and flags themselves. Only Rate carries a numeric value.
    /// </summary>
    public class RateUpdateElement {

        public string _id { get; set; }

        public string Age { get; set; }

        public string AgeRank { get; set; }

        public string CTA { get; set; }

        public string CTD { get; set; }

        public string MaxLos { get; set; }

        public string MinLos { get; set; }

        public string MinStayThrough { get; set; }

        public string Occupancy { get; set; }


        public string OccupancyMax { get; set; }


        public string OccupancyMin { get; set; }


        public UpateRateElement Rate { get; set; }


        public string Status { get; set; }
    }

    /// <summary>
    /// Wraps the list of rate updates, which stays null until assigned.
    /// </summary>
    public class RateUpdatesElement {
        public List<RateUpdateElement> RateUpdate { get; set; }
    }


    public class ReferrerElement {
        public string Code { get; set; }
    }


    /// <summary>
    /// Notes defaults to an empty string and Status to 1, so a new instance never has null Notes.
    /// </summary>
    public class ReservationElement {
        public List<NumberElement> Numbers { get; set; }

        public string Notes { get; set; } = "";

        public int Status { get; set; } = 1;

    }
    /// <summary>
    /// Created and Modified are non-nullable, so if unset they hold DateTime.MinValue rather than
    /// null. Most of the trailing flags are bool?, which gives them three states: true, false or
    /// not given.
    /// </summary>
    public class Reservation {
        public ArrivalElement Arrival { get; set; }

        public ChannelElement Channel { get; set; }

        public CancellationElement Cancellation { get; set; }

        public CommentsElement Comments { get; set; }

        public DateTime Created { get; set; }

        public CreditCardElement CreditCard { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// Depature uses the same ArrivalElement type as Arrival.
        /// </summary>
        public ArrivalElement Depature { get; set; }

        public string Guid { get; set; }

        public List<MessageElement> Messages { get; set; }

        public DateTime Modified { get; set; }

        public List<NumberElement> Numbers { get; set; }

        public string GuaranteeType { get; set; }

        public PaymentElement Payment { get; set; }

        public List<ProfileInfoElement> ProfileInfos { get; set; }

        public PropertyElement Property { get; set; }

        public ReferrerElement Referrer { get; set; }

        public List<RoomElement> Rooms { get; set; }
       
        /// <summary>
        /// The reservation-level AddOns list is separate from the Addons list that each RoomElement
        /// carries.
        /// </summary>
        public List<AddonElement> AddOns { get; set; }

        public string Status { get; set; }
        public bool? IsActive { get; set; }
        public UrlsElement Urls { get; set; }
        public string TourOperator { get; set; }
        public bool? HasPID { get; set; }
        public bool? HasPaymentToken { get; set; }
        public string PrePaymentRateInfo { get; set; }
        public double? AmountAfterTax { get; set; }
        public bool? IsSendBillingAddressEnabled { get; set; }
        public string RateName { get; set; }
        public string MarketCode { get; set; }
        public bool? IsSendMarketCode { get; set; }
        public bool? IsSendDepositData { get; set; }
        public bool? HasNotMappedAddons { get; set; }
    }

    public class ReservationRequest {
        public string Start { get; set; }


        public DateTime? DateTime { get; set; }


        /// <summary>
        /// Property_id is a long here but an int in UpdateRequest, so an id above int.MaxValue fits
        /// this request but not an update request.
        /// </summary>
        public long Property_id { get; set; }


        /// <summary>
        /// Limit defaults to 0 when not set.
        /// </summary>
        public int Limit { get; set; }


        public string Type { get; set; }
    }

    public class ReservationResponse {
        public List<Reservation> Reservations { get; set; }


        public string Host { get; set; }


        public string Status { get; set; }


        public string Token { get; set; }
    }


    public class ReservationsElement {
        public ReservationElement Reservation { get; set; }
    }

    /// <summary>
    /// All four fields, including _id and Errors, are plain strings.
    /// </summary>
    public class RoomCommitElement {

        public string _id { get; set; }


        public string Errors { get; set; }


        public string Number { get; set; }


        public string Status { get; set; }
    }

    public class RoomElement {

        /// <summary>
        /// A room carries two ids, _id and _posId, and nothing here relates them.
        /// </summary>
        public long _id { get; set; }


        public string RoomGUID { get; set; }

        /// <summary>
        /// RoomGUIDSpecified is not tied to RoomGUID and must be set separately.
        /// </summary>
        public bool RoomGUIDSpecified { get; set; }


        public long _posId { get; set; }


        public List<AddonElement> Addons { get; set; }


        public string Name { get; set; }

        public OccupancyElement Occupancy { get; set; }

        public RatesElement Rate { get; set; }

        public List<RoomRequestElement> RoomRequests { get; set; }

        public string PromotionCode { get; set; }
    }

    public class RoomRequestElement {

        public long _id { get; set; }


        public string Name { get; set; }


        public string Remarks { get; set; }
    }

    public class SubstituteElement {
        public string Holder { get; set; }


        public string Key { get; set; }


        public string Type { get; set; }


        public string Url { get; set; }
    }


    /// <summary>
    /// OffsetType is nullable but starts at 0, so a new instance reports 0 and becomes null only
    /// when a caller assigns null.
    /// </summary>
    public class UpateRateElement {

        public double? Value { get; set; }

        public int? OffsetType { get; set; } = 0;
    }





    public class UpdateRequest {
        public string Start { get; set; }

        public List<ProductUpdates> ProductUpdates { get; set; }

        public DateTime? DateTime { get; set; }


        /// <summary>
        /// Property_id is an int here, narrower than the long used in ReservationRequest.
        /// </summary>
        public int Property_id { get; set; }


        public string TaskGuid { get; set; }


        public string Token { get; set; }
    }

    public class UpdateResponse {
        /// <summary>
        /// RedundancyRatio is nullable, so a response without it leaves it null rather than 0.
        /// </summary>
        public double? RedundancyRatio { get; set; }


        public string Host { get; set; }


        public string Status { get; set; }


        public string Token { get; set; }
    }








    public class UrlsElement {
        public string Display { get; set; }

        public string Modification { get; set; }

        public string RawData { get; set; }
    }






}
