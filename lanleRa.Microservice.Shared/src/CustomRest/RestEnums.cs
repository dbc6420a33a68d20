/*
 * Shared enumerations for REST connections and queries: authentication, body and response formats,
 * paging, token refresh, filter operators, relative dates and sorting. They are nested in one
 * static class and used as RestEnums.X. Several enums set explicit numbers, so reordering or
 * inserting members changes any integer values that are stored or sent.
 */
using System.Runtime.Serialization;

namespace lanleRa.Microservice.Shared.CustomRest;

public static class RestEnums {
    /// <summary>
    /// Starts at 1, so default(ActionParameterType) is 0, which names no member; the same holds for
    /// every enum here whose first member is set to 1.
    /// </summary>
    public enum ActionParameterType {
        Header = 1,
        Parameter = 2,
        Body = 3
    }

    public enum AuthenticationMethod
    {
        None,
        OAuth1,
        OAuth2,
        Basic,
        ExchangeToken,
        BearerToken,
        NTLM,
        ApiKey,
    }

    public enum BodyType
    {
        Inherit,
        JSON,
        XML,
        Text,
        UrlEncodedForm
    }

    public enum CalculatedFieldLanguage {
        CSharp,
        CPlusPlus,
        Javascript,
        VisualBasic
    }

    public enum DateFormat {
        Iso8601 = 1, // yyyy-MM-ddTHH:mm:ss.ffffff+HH:MM
        EpochSeconds = 2, // Number of seconds since 1/1/1970
        EpochMilliseconds = 3, // Number of milliseconds since 1/1/1970
        Custom = 4,
    }

    public enum ExchangeTokenExpiryMethod {
        Never = 1,
        BeforeRequest,
        AfterTimePeriod,
        OnError,
        Path
    }

    public enum OptimizationType {
        Header = 1,
        Parameter,
        Body,
        Placeholder
    }

    public enum PagingMethod {
        None,
        PageCount,
        PageOffset,
        NextPageNumber,
        NextPageUrl,
        Custom,
        ItemCount,
        Cursor
    }

    public enum PagingParameterType {
        Header = 1,
        Parameter = 2,
        Body = 3,
    }

    public enum ParameterType
    {
        Parameter = 1,
        Header,
        Body,
        /// <summary>
        /// Header and Body take the implicit values 2 and 3, so AuthHeader, AuthUrlParameter and
        /// AuthBody continue at 4, 5 and 6 with no gap.
        /// </summary>
        AuthHeader = 4,
        AuthUrlParameter = 5,
        AuthBody = 6,
    }

    public enum QueryConjunctive {
        None,
        And,
        Or
    }

    /// <summary>
    /// Values run from Today 0 to EndOfYear 10, then the Last group 13 to 20, the Next group 23 to
    /// 30, and ThisWeek 33 through LastFiscalYear 56; 11, 12, 21, 22, 31 and 32 name no member.
    /// </summary>
    public enum QueryDateValue {
        Today,
        Yesterday,
        Tomorrow,
        StartOfWeek,
        EndOfWeek,
        StartOfMonth,
        EndOfMonth,
        StartOfQuarter,
        EndOfQuarter,
        StartOfYear,
        EndOfYear,
        StartOfLastWeek  = 13,
        EndOfLastWeek,
        StartOfLastMonth,
        EndOfLastMonth,
        StartOfLastQuarter,
        EndOfLastQuarter,
        StartOfLastYear,
        EndOfLastYear,
        StartOfNextWeek = 23,
        EndOfNextWeek,
        StartOfNextMonth,
        EndOfNextMonth,
        StartOfNextQuarter,
        EndOfNextQuarter,
        StartOfNextYear,
        EndOfNextYear,
        ThisWeek = 33,
        LastWeek,
        NextWeek,
        ThisMonth,
        LastMonth,
        NextMonth,
        ThisQuarter,
        LastQuarter,
        NextQuarter,
        ThisYear,
        LastYear,
        NextYear,
        ThisFiscalPeriod,
        LastFiscalPeriod,
        NextFiscalPeriod,
        StartOfNextFiscalYear,
        EndOfNextFiscalYear,
        NextFiscalYear,
        StartOfThisFiscalYear,
        EndOfThisFiscalYear,
        ThisFiscalYear,
        StartOfLastFiscalYear,
        EndOfLastFiscalYear,
        LastFiscalYear
    }
    
    /// <summary>
    /// NotEquals is first with value 0, so an uninitialised QueryOperator reads as NotEquals.
    /// </summary>
    public enum QueryOperator {
        /// <summary>
        /// Represents &lt;&gt;
        /// </summary>
        NotEquals,
        Equals,
        GreaterThan,
        LessThan,
        GreaterThanOrEqual,
        LessThanOrEqual,
        Contains,
        StartsWith,
        EndsWith,
        NotContains,
        NotStartsWith,
        NotEndsWith,
        Between,
        NotBetween,
        OneOf,
        NotOneOf,
        /// <summary>
        /// NotOneOf ends the implicit run at 15, so 16 through 21 name no member before Null takes
        /// 22.
        /// </summary>
        Null = 22,
        NotNull = 23
    }

    public enum QueryValueType {
        Constant = 1,
        Field = 2,
        Date = 3
    }

    public enum RefreshTokenMethod {
        OnError = 1,
        AfterTimePeriodExpires,
        /// <summary>
        /// Serializers that honour EnumMember write this member as beforeRequest and the next as
        /// afterRequest, while OnError and AfterTimePeriodExpires keep their member names.
        /// </summary>
        [EnumMember(Value = "beforeRequest")]
        BeforeRequest,
        [EnumMember(Value = "afterRequest")]
        AfterRequest
    }

    public enum RefreshTokenPeriod {
        Second = 1,
        Minute,
        Hour,
        Day,
        /// <summary>
        /// Second to Day hold 1 to 4; this jump leaves 5 to 9 unused, and the Expires members run
        /// from 10 to 15.
        /// </summary>
        ExpiresInMs = 10,
        ExpiresInSec,
        ExpiresInMin,
        ExpiresOnMs,
        ExpiresOnSec,
        ExpiresOnDateTime
    }

    public enum RequestMethod {
        Inherit,
        Get = 1,
        Post = 2,
        Put = 3,
        Patch = 4,
        Delete = 5
    }

    public enum ResponseType {
        [EnumMember(Value = "json")] JSON = 1,
        [EnumMember(Value = "xml")] XML = 2,
    }

    public enum SerializationFormat {
        DataTable,
        Kendo,
        JSON,
        XML,
        CSV
    }

    public enum SortDirection {
        Ascending,
        Descending
    }
}
