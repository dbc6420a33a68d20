/*
 * Declares the shared enumerations for connectors, requests, fields, dates, queries, file formats
 * and AI chat messages, so every service reads the same numbers. None of the types has behaviour;
 * each maps names to integer values. C# numbers members from 0 upward in declaration order, and
 * after an explicit value it counts on from that value plus one. Several enums start at 1 or leave
 * gaps, so zero or a skipped number names no member yet still casts to the type without error.
 * Only JoinMethod and ResponseType carry EnumMember text; the rest are known only by member name
 * and number.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace lanleRa.Microservice.Shared.Enums;

/// <summary>
/// Values travel between services by their underlying number unless a member carries an EnumMember
/// name, so reordering or inserting members shifts every later number and changes what stored or
/// sent values mean.
/// </summary>
    public enum ActionType
    {
        /// <summary>
        /// Several members differ only in letter case, such as Add 0 and ADD 32, Note 8 and NOTE
        /// 29, and Post 17 and POST 23. C# treats them as separate members with separate numbers,
        /// and a case-insensitive name lookup would match more than one of them.
        /// </summary>
        Add,
        Update,
        Delete,
        Other,
        File,
        Upload,
        Create,
        Upsert,
        Note,
        Write,
        Custom,
        Action,
        Insert,
        AddUpdateNote,
        Creator,
        Execute,
        MASTER,
        Post,
        UpdateNote,
        Void,
        CreateAction,
        Integration,
        Normal,
        POST,
        CreateMaster,
        CreateOrUpdate,
        Document,
        Edit,
        Fields,
        NOTE,
        Push,
        delete,
        ADD,
        /// <summary>
        /// The last member is number 33, and the lower-case delete 31 and update 33 are distinct
        /// from Delete 2 and Update 1.
        /// </summary>
        update
    }

    public enum AiChatCompletionCitationType
    {
        Url,
        File
    }

    /// <summary>
    /// Always is 0, so a permission that is never set reads as Always rather than Never.
    /// </summary>
    public enum AiChatCompletionMcpToolPermissionType
    {
        Always,
        Never
    }

    /// <summary>
    /// User is 0, so a message whose role is never set counts as a User message.
    /// </summary>
    public enum AiChatCompletionMessageRole
    {
        User,
        Agent
    }

    /// <summary>
    /// Text is 0 and is the value of an unset message type, and Document, the last member, is 7.
    /// </summary>
    public enum AiChatCompletionMessageType
    {
        Text,
        Image,
        InlineImage,
        Audio,
        InlineAudio,
        ToolUse,
        ToolResult,
        /// <summary>
        /// The trailing comma is allowed; add new message types at the end so existing numbers stay
        /// put.
        /// </summary>
        Document,
    }
    
    /// <summary>
    /// Text 0 is the default, so a response format must be set explicitly to get JsonObject 1 or
    /// JsonArray 2.
    /// </summary>
    public enum AiChatResponseFormat
    {
        Text,
        JsonObject,
        JsonArray
    }

    public enum AiModelCapability
    {
        /// <summary>
        /// Starts at 1, so a default zero value matches no named capability.
        /// </summary>
        Reasoning = 1
    }

    /// <summary>
    /// None is 0, so an unset authentication method means no authentication, and ExchangeToken is
    /// 4.
    /// </summary>
    public enum AuthenticationMethod
    {
        None,
        OAuth1,
        OAuth2,
        Basic,
        ExchangeToken
    }

    /// <summary>
    /// Inherit is 0, so a default body type is Inherit rather than a concrete format such as JSON
    /// 1.
    /// </summary>
    public enum BodyType
    {
        Inherit,
        JSON,
        XML,
        Text,
        UrlEncodedForm
    }

    /// <summary>
    /// Similarities is 0 and is the default comparison, and Differences is 1.
    /// </summary>
    public enum CompareMethod
    {
        Similarities,
        Differences
    }

    public enum CustomEntityType
    {
        /// <summary>
        /// Numbering starts at 1, leaving zero as an unset value that names no entity type.
        /// </summary>
        Summary = 1,
        Joined = 2,
        Merged = 3,
        Comparison = 4,
        Restriction = 5,
    }

    /// <summary>
    /// Starts at 1, so a default zero is not a named format, and Custom is 4.
    /// </summary>
    public enum DateFormat
    {
        Iso8601 = 1,
        EpochSeconds = 2,
        EpochMilliseconds = 3,
        Custom = 4
    }

    public enum DateSummaryMethod
    {
        /// <summary>
        /// Zero means no date summarising, so a default-initialised value leaves dates as they are.
        /// </summary>
        None = 0,
        Day = 1,
        Month = 2,
        Year = 3,
    }

    /// <summary>
    /// None 0 is the default, so an unset value selects no date translation, and CustomTimezone is
    /// 5.
    /// </summary>
    public enum DateTranslationMethod
    {
        None = 0,
        User = 1,
        Account = 2,
        Connector = 3,
        Company = 4,
        CustomTimezone = 5
    }

    public enum DateType
    {
        /// <summary>
        /// Starts at 1; a zero value is not a named date type.
        /// </summary>
        Perspectiveless = 1,
        Timestamp = 2,
        Offset = 3
    }

    public enum DateValue
    {
        /// <summary>
        /// Numbered 0 to 60 with no explicit values, so Today is 0 and is the default. The
        /// next-fiscal-year group, 48 to 50, comes before this fiscal year, 51 to 53, so the
        /// numbers do not follow calendar order.
        /// </summary>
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
        /// <summary>
        /// Fiscal values sit between calendar ones here, so this numbering differs from
        /// RestEnums.QueryDateValue and the two cannot be cast into each other by number.
        /// </summary>
        StartOfThisFiscalPeriod,
        EndOfThisFiscalPeriod,
        StartOfLastWeek,
        EndOfLastWeek,
        StartOfLastMonth,
        EndOfLastMonth,
        StartOfLastQuarter,
        EndOfLastQuarter,
        StartOfLastYear,
        EndOfLastYear,
        StartOfLastFiscalPeriod,
        EndOfLastFiscalPeriod,
        StartOfNextWeek,
        EndOfNextWeek,
        StartOfNextMonth,
        EndOfNextMonth,
        StartOfNextQuarter,
        EndOfNextQuarter,
        StartOfNextYear,
        EndOfNextYear,
        StartOfNextFiscalPeriod,
        EndOfNextFiscalPeriod,
        /// <summary>
        /// Whole-period values begin here at 33 with ThisWeek, after the start and end points, and
        /// run to NextFiscalPeriod at 47.
        /// </summary>
        ThisWeek,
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
        LastFiscalYear,
        /// <summary>
        /// The same-day values close the list, LastMonthSameDay 57 through NextYearSameDay 60, so
        /// new date values appended after them keep these numbers.
        /// </summary>
        LastMonthSameDay,
        LastSameDay,
        LastYearSameDay,
        NextYearSameDay
    }

    public enum DetailDisplayType
    {
        /// <summary>
        /// None is 0, so a default display type shows no detail, and Bottom is 1.
        /// </summary>
        None,
        Bottom,
        Right,
        DrillDown,
        /// <summary>
        /// Skips 4, so DrillDown is 3 and FieldDrillDown is 5; no member has the value 4.
        /// </summary>
        FieldDrillDown = 5
    }

    public enum DetailType
    {
        /// <summary>
        /// Runs from 1 to 9 without gaps, so zero names no detail type.
        /// </summary>
        DetailTypeList = 1,
        DetailTypeSingleton = 2,
        DetailTypeSummary = 3,
        DetailTypeShipping = 4,
        DetailTypeIFrame = 5,
        DetailTypeGroup = 6,
        DetailTypeImage = 7,
        DetailTypeAiPrompt = 8,
        DetailTypeFile = 9,
    }

    public enum DirectoryEntryType
    {
        /// <summary>
        /// Folder is 0, so an unset entry type reads as a folder; File is 1 and Site is 2.
        /// </summary>
        Folder,
        File,
        Site,
    }

    public enum FieldType
    {
        /// <summary>
        /// Unknown is 0, so a field whose type is never set reads as Unknown, and every later
        /// member counts on by one with no explicit values.
        /// </summary>
        Unknown,
        String,
        Date,
        Currency,
        Integer,
        Phone,
        Enum,
        Percentage,
        YesNo,
        Time,
        Quantity,
        Email,
        Url,
        Image,
        Skype,
        Twitter,
        Color,
        Address,
        Text,
        Guid,
        Icon,
        TimeSpan,
        StringList,
        IntegerList,
        File,
        Dimension,
        Array,
        DateTime,
        Option,
        Flag,
        Decimal,
        DateOnly,
        Varchar,
        Int,
        Long,
        Numeric,
        List,
        Number,
        Note,
        Boolean,
        Money,
        /// <summary>
        /// TEXT here, and text further down, are members separate from Text, each with its own
        /// number. The same holds for String and STRING, Decimal and DECIMAL, and many others, so
        /// names must be matched with case kept to tell them apart.
        /// </summary>
        TEXT,
        Bool,
        MONEY,
        ListItem,
        STRING,
        Double,
        Id,
        ShortString,
        StringType,
        AlphaNumeric,
        Dropdown,
        Float,
        DECIMAL,
        Percent,
        DATE,
        LIST,
        Select,
        text,
        NUMBER,
        WholeNumber,
        Choice,
        Value,
        WholeCurrency,
        BOOLEAN,
        CurrencyAmount,
        Toggle,
        Checkbox,
        DateField,
        SingleChoice,
        Bit,
        Amount,
        BooleanInteger,
        DollarAmount,
        LISTITEM,
        ListString,
        DateTimeOffset,
        Script,
        SmallIntegerType,
        CurrencyType,
        DecimalType,
        FLOAT,
        SingleSelection,
        INTEGER,
        IntegerType,
        Character,
        DateType,
        Fixed,
        ListValue,
        NumericList,
        SelectionList,
        SmartList,
        Tenths,
        TinyInt,
        Combo,
        ForeignKey,
        Index,
        Int16,
        MultilineText,
        Short,
        TRUE_FALSE,
        currency,
        CURRENCY,
        EmailAddress,
        ListOfValues,
        MultiLineText,
        YesNoFlag,
        Int32,
        LargeNumber,
        NUMERIC,
        Options,
        PhoneNumber,
        StandardInteger,
        Switch,
        TimeOfDay,
        ReferenceNumber,
        Sequence,
        Single,
        StandardText,
        Timespan,
        BoolType,
        CheckBox,
        FLOAT_MONEY,
        LongNumber,
        NOTE,
        NullableInt,
        QUANTITY,
        Rate,
        STRING_ENUM,
        SmallInteger,
        StandardDate,
        StandardList,
        boolean,
        listItem,
        BOOL,
        Choicelist,
        Decimal4,
        LongText,
        Multiply,
        Picklist,
        Timestamp,
        VALUE,
        percent,
        ComputedField,
        Increment,
        Memo,
        NVarChar,
        SmallInt,
        StandardBoolean,
        StandardCurrency,
        StandardNumber,
        StandardTime,
        Telephone,
        datetime,
        integer,
        Blob,
        BoolYesNo,
        Calculated,
        CalculatedField,
        Description,
        ExchangeRate,
        IntegerMin1Max32767,
        MappedList,
        Multiline,
        MultipleText,
        Real,
        ShortTime,
        StandardPercentage,
        StandardPhone,
        TIME,
        TextArea,
        Transform,
        list,
        memo,
        Attachment,
        Base64Binary,
        Binary,
        DateTimeFormatted,
        DynamicFieldLookup,
        FLAG,
        Formula,
        Int64,
        LongString,
        LookupColumnValue,
        MultipleLines,
        NoteBlock,
        NoteIndex,
        RTF,
        RichText,
        ScriptExpression,
        Summary,
        Textarea,
        TimeInMS,
        date
    }

    public enum FileFormat
    {
        CSV,
        JSON,
        PARQUET,
        /// <summary>
        /// Each gzip format is its plain format plus 10, e.g. CSV 0 becomes CSV_GZIP 10 and XML 4
        /// becomes XML_GZIP 14; 3 and 13 are unused.
        /// </summary>
        XML = 4,
        /// <summary>
        /// A gzip value minus 10 gives its plain format by number; for example, JSON_GZIP 11 gives
        /// JSON 1.
        /// </summary>
        CSV_GZIP = 10,
        JSON_GZIP = 11,
        PARQUET_GZIP = 12,
        XML_GZIP = 14
    }

    public enum FileNameConflictResolutionBehavior
    {
        /// <summary>
        /// Fail is 0, so an unset conflict behaviour means Fail rather than Rename or Replace.
        /// </summary>
        Fail,
        Rename,
        Replace
    }

    public enum FormFieldDefaultValueType
    {
        /// <summary>
        /// None 0 through ParentActionResponseField 9 are numbered implicitly, so Email = 10
        /// matches the next implicit number. Inserting a member before Email would give
        /// ParentActionResponseField the value 10 as well, and two members would share it.
        /// </summary>
        None,
        Constant,
        Field,
        GlobalVariable,
        Date,
        UrlParameter,
        Environment,
        Lookup,
        FilterVariable,
        ParentActionResponseField,
        /// <summary>
        /// Pinned from here on; ParentActionField follows as 13.
        /// </summary>
        Email = 10,
        MasterActionField = 11,
        CalculatedParameter = 12,
        ParentActionField,
    }

    public enum JoinMethod
    {
        /// <summary>
        /// EnumMember supplies the lower-case text used where serialisation honours it, such as
        /// "inner"; the numbers start at 1.
        /// </summary>
        [EnumMember(Value = "inner")] Inner = 1,
        [EnumMember(Value = "left")] Left = 2,
        [EnumMember(Value = "right")] Right = 3,
        [EnumMember(Value = "full")] Full = 4,
        [EnumMember(Value = "cross")] Cross = 5
    }

    public enum MetadataType
    {
        /// <summary>
        /// Each member is numbered explicitly, so new types must take the next free number, 37,
        /// rather than reuse one.
        /// </summary>
        Connector = 0,
        Entity = 1,
        Action = 2,
        ActionField = 3,
        EntityAction = 4,
        Field = 5,
        Company = 6,
        Relationship = 7,
        Favorite = 8,
        Table = 9,
        View = 10,
        Cache = 11,
        Environment = 12,
        EnvironmentParameter = 13,
        Form = 14,
        DefaultAction = 15,
        Widget = 16,
        Script = 17,
        EntityVariable = 18,
        Page = 19,
        Dependency = 20,
        SetupParameter = 21,
        User = 22,
        Dimension = 23,
        FiscalPeriod = 24,
        UploadAction = 25,
        QueryBuilderDependency = 26,
        ActionReturnField = 27,
        AiModel = 28,
        AiModelInputField = 29,
        AiModelOutputField = 30,
        Webhook = 31,
        Integration = 32,
        IntegrationField = 33,
        MessagingTemplate = 34,
        MessagingTemplateField = 35,
        AiDataSource = 36,
    }

    public enum OptimizationType
    {
        Header = 1,
        /// <summary>
        /// Takes 2 from the Header value before it.
        /// </summary>
        Parameter
    }

    /// <summary>
    /// None 0 is the default, so paging is off unless set, and Cursor is 7.
    /// </summary>
    public enum PagingMethod
    {
        None,
        PageCount,
        PageOffset,
        NextPageNumber,
        NextPageUrl,
        Custom,
        ItemCount,
        Cursor
    }

    /// <summary>
    /// Shares Header 1 and Parameter 2 with OptimizationType and adds Body 3, so those two values
    /// carry the same numbers in both enums.
    /// </summary>
    public enum ParameterType
    {
        Header = 1,
        Parameter,
        Body
    }

    public enum RelationshipType
    {
        /// <summary>
        /// OneToOne is 0 and is the default relationship, and ManyToMany is 3.
        /// </summary>
        OneToOne,
        OneToMany,
        ManyToOne,
        ManyToMany
    }

    /// <summary>
    /// Starts at 1, so a zero value is no request method; the five members cover GET, POST, PUT,
    /// PATCH and DELETE.
    /// </summary>
    public enum RequestMethod
    {
        Get = 1,
        Post = 2,
        Put = 3,
        Patch = 4,
        Delete = 5
    }

    public enum RequestType
    {
        /// <summary>
        /// Metadata is 0, so an unset request type reads as a metadata request.
        /// </summary>
        Metadata,
        Query,
        Action
    }

    public enum ResponseType
    {
        /// <summary>
        /// As with JoinMethod, EnumMember supplies the text json or xml for serialisers that read
        /// it, such as DataContractSerializer, while the numbers stay 1 and 2.
        /// </summary>
        [EnumMember(Value = "json")] JSON = 1,
        [EnumMember(Value = "xml")] XML = 2,
    }

    public enum RestrictionConjunctive
    {
        /// <summary>
        /// None is 0, so a restriction with no conjunctive set joins with neither And nor Or.
        /// </summary>
        None,
        And,
        Or
    }

    public enum RestrictionType
    {
        /// <summary>
        /// DoesNotEqual, not Equals, is 0, so a default restriction type is a not-equal test;
        /// Equals is 1, and Null 22 and NotNull 23 end the list.
        /// </summary>
        DoesNotEqual,
        Equals,
        GreaterThan,
        LessThan,
        GreaterThanOrEqualTo,
        LessThanOrEqualTo,
        Contains,
        StartsWith,
        EndsWith,
        DoesNotContain,
        DoesNotStartWith,
        DoesNotEndWith,
        Between,
        NotBetween,
        OneOf,
        NotOneOf,
        ContainsOneOf,
        DoesNotContainOneOf,
        StartsWithOneOf,
        DoesNotStartWithOneOf,
        EndsWithOneOf,
        DoesNotEndWithOneOf,
        Null,
        NotNull
    }

    public enum RestrictionValueType
    {
        Constant,
        Field,
        /// <summary>
        /// 2 is skipped, so Variable is 4 and Parameter is 8; Default sits at 100, apart from the
        /// rest.
        /// </summary>
        DateTimeValue = 3,
        Variable,
        ParentField,
        FiscalPeriod,
        FiscalYear,
        Parameter,
        Default = 100
    }

    public enum ReturnType
    {
        /// <summary>
        /// Cache 0 is the default return type, so an unset value reads as Cache.
        /// </summary>
        Cache = 0,
        Array = 1,
        Upload = 2,
        /// <summary>
        /// Follows Upload, so its value is 3.
        /// </summary>
        Action,
    }

    public enum ScriptLanguage
    {
        /// <summary>
        /// CSharp is 0 and is the default, while Undefined is 5, so an unset language reads as
        /// CSharp, not Undefined. SQL-like names such as Sql 2, SQL 6 and TSQL 11 each have their
        /// own number.
        /// </summary>
        CSharp,
        Popdock,
        Sql,
        JsonPath,
        XPath,
        Undefined,
        SQL,
        T_SQL,
        TSql,
        SqlExpression,
        DynamicsSql,
        TSQL,
        AbsSql,
        Calculated,
        InnerApply,
        MsSql,
        SqlServer,
        MSSql,
        Query
    }

    public enum SerializationMethod
    {
        /// <summary>
        /// The first member is 0 and is the default serialisation, so Json is 1 and Markdown is 7.
        /// </summary>
        Popdock,
        Json,
        Kendo,
        Xml,
        Csv,
        SingleValue,
        OData,
        Markdown,
    }

    public enum SortDirection
    {
        /// <summary>
        /// Ascending is 0, so an unset sort direction sorts ascending.
        /// </summary>
        Ascending,
        Descending
    }

    public enum SummaryMethod
    {
        None = 0,
        Sum = 1,
        /// <summary>
        /// Numbers are not in declaration order: Maximum 2 and Minimum 3 come before Average 4, and
        /// 7 and 8 are unused.
        /// </summary>
        Average = 4,
        Maximum = 2,
        Minimum = 3,
        Count = 5,
        GroupBy = 6,
        Median = 9,
        Mode = 10,
        StandardDeviation = 11,
        Variance = 12,
        DistinctCount = 13,
        DistinctValue = 14,
        First = 15,
        Last = 16,
        /// <summary>
        /// Set, NONE, Total, none, NoSummary and SUM have no explicit value and count on from Last
        /// 16, so they are 17 to 22. NONE 18 and none 20 differ from None 0, and SUM 22 differs
        /// from Sum 1.
        /// </summary>
        Set,
        NONE,
        Total,
        none,
        NoSummary,
        SUM
    }

    public enum TimeSpanUnit
    {
        Second = 1,
        /// <summary>
        /// Counts on from Second 1, so HourMinuteSecond is 7.
        /// </summary>
        Minute,
        Hour,
        Day,
        MinuteSecond,
        HourMinute,
        HourMinuteSecond,
        /// <summary>
        /// Minutes 8, HoursMinutes 9 and Hours 10 are members separate from Minute 2, HourMinute 6
        /// and Hour 3, each with its own number.
        /// </summary>
        Minutes,
        HoursMinutes,
        Hours
    }
