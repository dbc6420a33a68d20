/*
 * Lists two-letter region codes as enum members, each carrying an English display name in a
 * Description attribute that only reflection reads. Three non-country entries come first, followed
 * by countries and territories ordered mostly by English name, not by code. Values are implicit
 * and run from 0 for the first member to 251 for the last, so each member's number depends only on
 * its position.
 */
namespace lanleRa.Microservice.Shared.SharedEnums
{
    /// <summary>
    /// The underlying type is int. Inserting or moving a member shifts the number of every member
    /// after it, which changes the meaning of any value already stored or sent as a number;
    /// System.Text.Json, for one, writes enums as numbers by default. Adding members after the last
    /// one keeps existing numbers intact.
    /// </summary>
    public enum IsoCountry2Char
    {
        /// <summary>
        /// Value 0. default(IsoCountry2Char), an unset field of this type, and the out value of a
        /// failed Enum.TryParse all read as OO.
        /// </summary>
        [System.ComponentModel.Description("Other")]
        OO,
        /// <summary>
        /// Value 1. This entry stands for a group of countries rather than a single one.
        /// </summary>
        [System.ComponentModel.Description("Eurpoean union")]
        EU,
        /// <summary>
        /// Value 2. It is the only member whose name contains a digit, and the last of the three
        /// entries before the countries start.
        /// </summary>
        [System.ComponentModel.Description("Anonymous proxy")]
        A1,
        /// <summary>
        /// Value 3 and the first country. Enum.GetValues returns members in value order, which here
        /// matches declaration order because every value is implicit and distinct.
        /// </summary>
        [System.ComponentModel.Description("Afghanistan")]
        AF,
        /// <summary>
        /// Value 4. Descriptions here and further down contain non-ASCII letters, so any storage or
        /// output of descriptions must handle Unicode.
        /// </summary>
        [System.ComponentModel.Description("Åland Islands")]
        AX,
        [System.ComponentModel.Description("Albania")]
        AL,
        /// <summary>
        /// Value 6. Algeria sits between Albania and American Samoa because the list follows
        /// English names, so searching by code has to be linear.
        /// </summary>
        [System.ComponentModel.Description("Algeria")]
        DZ,
        /// <summary>
        /// AS, like DO, IS and IN further down, is a valid member name because C# keywords are
        /// lower case and identifiers are case-sensitive.
        /// </summary>
        [System.ComponentModel.Description("American Samoa")]
        AS,
        [System.ComponentModel.Description("Andorra")]
        AD,
        [System.ComponentModel.Description("Angola")]
        AO,
        [System.ComponentModel.Description("Anguilla")]
        AI,
        /// <summary>
        /// Value 11. Members are not all states; some descriptions name territories or regions.
        /// </summary>
        [System.ComponentModel.Description("Antarctica")]
        AQ,
        [System.ComponentModel.Description("Antigua and Barbuda")]
        AG,
        [System.ComponentModel.Description("Argentina")]
        AR,
        [System.ComponentModel.Description("Armenia")]
        AM,
        [System.ComponentModel.Description("Aruba")]
        AW,
        [System.ComponentModel.Description("Australia")]
        AU,
        [System.ComponentModel.Description("Austria")]
        AT,
        [System.ComponentModel.Description("Azerbaijan")]
        AZ,
        /// <summary>
        /// Value 19. ToString() returns the member name "BS", not the description; reaching
        /// "Bahamas" requires reading the attribute.
        /// </summary>
        [System.ComponentModel.Description("Bahamas")]
        BS,
        [System.ComponentModel.Description("Bahrain")]
        BH,
        [System.ComponentModel.Description("Bangladesh")]
        BD,
        [System.ComponentModel.Description("Barbados")]
        BB,
        [System.ComponentModel.Description("Belarus")]
        BY,
        [System.ComponentModel.Description("Belgium")]
        BE,
        [System.ComponentModel.Description("Belize")]
        BZ,
        [System.ComponentModel.Description("Benin")]
        BJ,
        [System.ComponentModel.Description("Bermuda")]
        BM,
        [System.ComponentModel.Description("Bhutan")]
        BT,
        [System.ComponentModel.Description("Bolivia (Plurinational State of)")]
        BO,
        /// <summary>
        /// Value 30. A single member covers three islands named together in one description.
        /// </summary>
        [System.ComponentModel.Description("Bonaire, Sint Eustatius and Saba")]
        BQ,
        [System.ComponentModel.Description("Bosnia and Herzegovina")]
        BA,
        [System.ComponentModel.Description("Botswana")]
        BW,
        [System.ComponentModel.Description("Bouvet Island")]
        BV,
        [System.ComponentModel.Description("Brazil")]
        BR,
        /// <summary>
        /// Value 35. It is filed under B because its English name begins with British, another
        /// place where list order and code order differ.
        /// </summary>
        [System.ComponentModel.Description("British Indian Ocean Territory")]
        IO,
        [System.ComponentModel.Description("Brunei Darussalam")]
        BN,
        [System.ComponentModel.Description("Bulgaria")]
        BG,
        [System.ComponentModel.Description("Burkina Faso")]
        BF,
        [System.ComponentModel.Description("Burundi")]
        BI,
        [System.ComponentModel.Description("Cambodia")]
        KH,
        [System.ComponentModel.Description("Cameroon")]
        CM,
        [System.ComponentModel.Description("Canada")]
        CA,
        /// <summary>
        /// Value 43. Cabo Verde follows Canada, value 42, so the list is not strictly sorted by
        /// description either, and lookups by description must scan every member.
        /// </summary>
        [System.ComponentModel.Description("Cabo Verde")]
        CV,
        /// <summary>
        /// Value 44. Cayman Islands is filed under C even though the code begins with K.
        /// </summary>
        [System.ComponentModel.Description("Cayman Islands")]
        KY,
        [System.ComponentModel.Description("Central African Republic")]
        CF,
        [System.ComponentModel.Description("Chad")]
        TD,
        [System.ComponentModel.Description("Chile")]
        CL,
        [System.ComponentModel.Description("China")]
        CN,
        [System.ComponentModel.Description("Christmas Island")]
        CX,
        [System.ComponentModel.Description("Cocos (Keeling) Islands")]
        CC,
        [System.ComponentModel.Description("Colombia")]
        CO,
        [System.ComponentModel.Description("Comoros")]
        KM,
        /// <summary>
        /// Value 53, with the next member at 54. Both descriptions begin with Congo and differ only
        /// in the parenthesised text, so compare members rather than shortened names.
        /// </summary>
        [System.ComponentModel.Description("Congo")]
        CG,
        [System.ComponentModel.Description("Congo (Democratic Republic of the)")]
        CD,
        [System.ComponentModel.Description("Cook Islands")]
        CK,
        [System.ComponentModel.Description("Costa Rica")]
        CR,
        [System.ComponentModel.Description("Côte d'Ivoire")]
        CI,
        /// <summary>
        /// Value 58. Croatia is filed under C although its code is HR.
        /// </summary>
        [System.ComponentModel.Description("Croatia")]
        HR,
        [System.ComponentModel.Description("Cuba")]
        CU,
        [System.ComponentModel.Description("Curaçao")]
        CW,
        [System.ComponentModel.Description("Cyprus")]
        CY,
        [System.ComponentModel.Description("Czechia")]
        CZ,
        [System.ComponentModel.Description("Denmark")]
        DK,
        [System.ComponentModel.Description("Djibouti")]
        DJ,
        [System.ComponentModel.Description("Dominica")]
        DM,
        [System.ComponentModel.Description("Dominican Republic")]
        DO,
        [System.ComponentModel.Description("Ecuador")]
        EC,
        [System.ComponentModel.Description("Egypt")]
        EG,
        [System.ComponentModel.Description("El Salvador")]
        SV,
        [System.ComponentModel.Description("Equatorial Guinea")]
        GQ,
        [System.ComponentModel.Description("Eritrea")]
        ER,
        [System.ComponentModel.Description("Estonia")]
        EE,
        [System.ComponentModel.Description("Ethiopia")]
        ET,
        /// <summary>
        /// Value 74. The parentheses hold an alternative name; descriptions are free display text,
        /// not lookup keys.
        /// </summary>
        [System.ComponentModel.Description("Falkland Islands (Malvinas)")]
        FK,
        [System.ComponentModel.Description("Faroe Islands")]
        FO,
        [System.ComponentModel.Description("Fiji")]
        FJ,
        [System.ComponentModel.Description("Finland")]
        FI,
        [System.ComponentModel.Description("France")]
        FR,
        [System.ComponentModel.Description("French Guiana")]
        GF,
        [System.ComponentModel.Description("French Polynesia")]
        PF,
        [System.ComponentModel.Description("French Southern Territories")]
        TF,
        [System.ComponentModel.Description("Gabon")]
        GA,
        [System.ComponentModel.Description("Gambia")]
        GM,
        [System.ComponentModel.Description("Georgia")]
        GE,
        /// <summary>
        /// Value 85. Enum.Parse with ignoreCase set maps "de" to this member, and casting the int
        /// 85 gives it too.
        /// </summary>
        [System.ComponentModel.Description("Germany")]
        DE,
        [System.ComponentModel.Description("Ghana")]
        GH,
        [System.ComponentModel.Description("Gibraltar")]
        GI,
        [System.ComponentModel.Description("Greece")]
        GR,
        [System.ComponentModel.Description("Greenland")]
        GL,
        [System.ComponentModel.Description("Grenada")]
        GD,
        [System.ComponentModel.Description("Guadeloupe")]
        GP,
        [System.ComponentModel.Description("Guam")]
        GU,
        [System.ComponentModel.Description("Guatemala")]
        GT,
        [System.ComponentModel.Description("Guernsey")]
        GG,
        [System.ComponentModel.Description("Guinea")]
        GN,
        [System.ComponentModel.Description("Guinea-Bissau")]
        GW,
        [System.ComponentModel.Description("Guyana")]
        GY,
        [System.ComponentModel.Description("Haiti")]
        HT,
        [System.ComponentModel.Description("Heard Island and McDonald Islands")]
        HM,
        /// <summary>
        /// Value 100. Holy See is filed under H with code VA.
        /// </summary>
        [System.ComponentModel.Description("Holy See")]
        VA,
        [System.ComponentModel.Description("Honduras")]
        HN,
        [System.ComponentModel.Description("Hong Kong")]
        HK,
        [System.ComponentModel.Description("Hungary")]
        HU,
        [System.ComponentModel.Description("Iceland")]
        IS,
        [System.ComponentModel.Description("India")]
        IN,
        [System.ComponentModel.Description("Indonesia")]
        ID,
        [System.ComponentModel.Description("Iran (Islamic Republic of)")]
        IR,
        [System.ComponentModel.Description("Iraq")]
        IQ,
        [System.ComponentModel.Description("Ireland")]
        IE,
        [System.ComponentModel.Description("Isle of Man")]
        IM,
        [System.ComponentModel.Description("Israel")]
        IL,
        [System.ComponentModel.Description("Italy")]
        IT,
        [System.ComponentModel.Description("Jamaica")]
        JM,
        [System.ComponentModel.Description("Japan")]
        JP,
        [System.ComponentModel.Description("Jersey")]
        JE,
        [System.ComponentModel.Description("Jordan")]
        JO,
        [System.ComponentModel.Description("Kazakhstan")]
        KZ,
        [System.ComponentModel.Description("Kenya")]
        KE,
        [System.ComponentModel.Description("Kiribati")]
        KI,
        /// <summary>
        /// Value 120, with the next member at 121. The two descriptions differ only inside the
        /// parentheses.
        /// </summary>
        [System.ComponentModel.Description("Korea (Democratic People's Republic of)")]
        KP,
        [System.ComponentModel.Description("Korea (Republic of)")]
        KR,
        [System.ComponentModel.Description("Kuwait")]
        KW,
        [System.ComponentModel.Description("Kyrgyzstan")]
        KG,
        [System.ComponentModel.Description("Lao People's Democratic Republic")]
        LA,
        [System.ComponentModel.Description("Latvia")]
        LV,
        [System.ComponentModel.Description("Lebanon")]
        LB,
        [System.ComponentModel.Description("Lesotho")]
        LS,
        [System.ComponentModel.Description("Liberia")]
        LR,
        [System.ComponentModel.Description("Libya")]
        LY,
        [System.ComponentModel.Description("Liechtenstein")]
        LI,
        [System.ComponentModel.Description("Lithuania")]
        LT,
        [System.ComponentModel.Description("Luxembourg")]
        LU,
        [System.ComponentModel.Description("Macao")]
        MO,
        /// <summary>
        /// Value 134. Its description starts with North, yet it sits among the M entries.
        /// </summary>
        [System.ComponentModel.Description("North Macedonia")]
        MK,
        [System.ComponentModel.Description("Madagascar")]
        MG,
        [System.ComponentModel.Description("Malawi")]
        MW,
        [System.ComponentModel.Description("Malaysia")]
        MY,
        [System.ComponentModel.Description("Maldives")]
        MV,
        [System.ComponentModel.Description("Mali")]
        ML,
        [System.ComponentModel.Description("Malta")]
        MT,
        [System.ComponentModel.Description("Marshall Islands")]
        MH,
        [System.ComponentModel.Description("Martinique")]
        MQ,
        [System.ComponentModel.Description("Mauritania")]
        MR,
        [System.ComponentModel.Description("Mauritius")]
        MU,
        /// <summary>
        /// Value 145. Mayotte sits among the M entries although its code starts with Y.
        /// </summary>
        [System.ComponentModel.Description("Mayotte")]
        YT,
        [System.ComponentModel.Description("Mexico")]
        MX,
        [System.ComponentModel.Description("Micronesia (Federated States of)")]
        FM,
        [System.ComponentModel.Description("Moldova (Republic of)")]
        MD,
        [System.ComponentModel.Description("Monaco")]
        MC,
        [System.ComponentModel.Description("Mongolia")]
        MN,
        [System.ComponentModel.Description("Montenegro")]
        ME,
        [System.ComponentModel.Description("Montserrat")]
        MS,
        [System.ComponentModel.Description("Morocco")]
        MA,
        [System.ComponentModel.Description("Mozambique")]
        MZ,
        [System.ComponentModel.Description("Myanmar")]
        MM,
        [System.ComponentModel.Description("Namibia")]
        NA,
        [System.ComponentModel.Description("Nauru")]
        NR,
        [System.ComponentModel.Description("Nepal")]
        NP,
        [System.ComponentModel.Description("Netherlands")]
        NL,
        [System.ComponentModel.Description("New Caledonia")]
        NC,
        [System.ComponentModel.Description("New Zealand")]
        NZ,
        [System.ComponentModel.Description("Nicaragua")]
        NI,
        [System.ComponentModel.Description("Niger")]
        NE,
        [System.ComponentModel.Description("Nigeria")]
        NG,
        [System.ComponentModel.Description("Niue")]
        NU,
        [System.ComponentModel.Description("Norfolk Island")]
        NF,
        [System.ComponentModel.Description("Northern Mariana Islands")]
        MP,
        /// <summary>
        /// Value 168. Enum.Parse with ignoreCase set turns the text "no" into this member.
        /// </summary>
        [System.ComponentModel.Description("Norway")]
        NO,
        [System.ComponentModel.Description("Oman")]
        OM,
        [System.ComponentModel.Description("Pakistan")]
        PK,
        [System.ComponentModel.Description("Palau")]
        PW,
        /// <summary>
        /// Value 172. Descriptions can contain commas, as here, so a comma-joined list of
        /// descriptions cannot be split back reliably.
        /// </summary>
        [System.ComponentModel.Description("Palestine, State of")]
        PS,
        [System.ComponentModel.Description("Panama")]
        PA,
        [System.ComponentModel.Description("Papua New Guinea")]
        PG,
        [System.ComponentModel.Description("Paraguay")]
        PY,
        [System.ComponentModel.Description("Peru")]
        PE,
        [System.ComponentModel.Description("Philippines")]
        PH,
        [System.ComponentModel.Description("Pitcairn")]
        PN,
        [System.ComponentModel.Description("Poland")]
        PL,
        [System.ComponentModel.Description("Portugal")]
        PT,
        [System.ComponentModel.Description("Puerto Rico")]
        PR,
        [System.ComponentModel.Description("Qatar")]
        QA,
        [System.ComponentModel.Description("Réunion")]
        RE,
        [System.ComponentModel.Description("Romania")]
        RO,
        [System.ComponentModel.Description("Russian Federation")]
        RU,
        [System.ComponentModel.Description("Rwanda")]
        RW,
        [System.ComponentModel.Description("Saint Barthélemy")]
        BL,
        [System.ComponentModel.Description("Saint Helena, Ascension and Tristan da Cunha")]
        SH,
        [System.ComponentModel.Description("Saint Kitts and Nevis")]
        KN,
        [System.ComponentModel.Description("Saint Lucia")]
        LC,
        [System.ComponentModel.Description("Saint Martin (French part)")]
        MF,
        [System.ComponentModel.Description("Saint Pierre and Miquelon")]
        PM,
        [System.ComponentModel.Description("Saint Vincent and the Grenadines")]
        VC,
        [System.ComponentModel.Description("Samoa")]
        WS,
        [System.ComponentModel.Description("San Marino")]
        SM,
        [System.ComponentModel.Description("Sao Tome and Principe")]
        ST,
        [System.ComponentModel.Description("Saudi Arabia")]
        SA,
        [System.ComponentModel.Description("Senegal")]
        SN,
        /// <summary>
        /// Value 199. Serbia is filed under S, but its code RS is not.
        /// </summary>
        [System.ComponentModel.Description("Serbia")]
        RS,
        [System.ComponentModel.Description("Seychelles")]
        SC,
        [System.ComponentModel.Description("Sierra Leone")]
        SL,
        [System.ComponentModel.Description("Singapore")]
        SG,
        [System.ComponentModel.Description("Sint Maarten (Dutch part)")]
        SX,
        [System.ComponentModel.Description("Slovakia")]
        SK,
        [System.ComponentModel.Description("Slovenia")]
        SI,
        [System.ComponentModel.Description("Solomon Islands")]
        SB,
        [System.ComponentModel.Description("Somalia")]
        SO,
        /// <summary>
        /// Value 208. South Africa is filed under S while its code starts with Z.
        /// </summary>
        [System.ComponentModel.Description("South Africa")]
        ZA,
        [System.ComponentModel.Description("South Georgia and the South Sandwich Islands")]
        GS,
        [System.ComponentModel.Description("South Sudan")]
        SS,
        [System.ComponentModel.Description("Spain")]
        ES,
        [System.ComponentModel.Description("Sri Lanka")]
        LK,
        [System.ComponentModel.Description("Sudan")]
        SD,
        [System.ComponentModel.Description("Suriname")]
        SR,
        [System.ComponentModel.Description("Svalbard and Jan Mayen")]
        SJ,
        /// <summary>
        /// Value 216. Eswatini sits among the S entries, after Svalbard and Jan Mayen, matching its
        /// code rather than its description.
        /// </summary>
        [System.ComponentModel.Description("Eswatini")]
        SZ,
        [System.ComponentModel.Description("Sweden")]
        SE,
        /// <summary>
        /// Value 218. Switzerland is filed under S with code CH.
        /// </summary>
        [System.ComponentModel.Description("Switzerland")]
        CH,
        [System.ComponentModel.Description("Syrian Arab Republic")]
        SY,
        [System.ComponentModel.Description("Taiwan, Province of China")]
        TW,
        [System.ComponentModel.Description("Tajikistan")]
        TJ,
        [System.ComponentModel.Description("Tanzania, United Republic of")]
        TZ,
        [System.ComponentModel.Description("Thailand")]
        TH,
        [System.ComponentModel.Description("Timor-Leste")]
        TL,
        [System.ComponentModel.Description("Togo")]
        TG,
        [System.ComponentModel.Description("Tokelau")]
        TK,
        [System.ComponentModel.Description("Tonga")]
        TO,
        [System.ComponentModel.Description("Trinidad and Tobago")]
        TT,
        [System.ComponentModel.Description("Tunisia")]
        TN,
        /// <summary>
        /// Value 230. The description is spelled without diacritics, so text matching on
        /// descriptions must use this exact form.
        /// </summary>
        [System.ComponentModel.Description("Turkiye")]
        TR,
        [System.ComponentModel.Description("Turkmenistan")]
        TM,
        [System.ComponentModel.Description("Turks and Caicos Islands")]
        TC,
        [System.ComponentModel.Description("Tuvalu")]
        TV,
        [System.ComponentModel.Description("Uganda")]
        UG,
        [System.ComponentModel.Description("Ukraine")]
        UA,
        /// <summary>
        /// Value 236. United Arab Emirates is filed under U, so sorting members by name would move
        /// it near the front.
        /// </summary>
        [System.ComponentModel.Description("United Arab Emirates")]
        AE,
        /// <summary>
        /// Value 237.
        /// </summary>
        [System.ComponentModel.Description("United Kingdom of Great Britain and Northern Ireland")]
        GB,
        /// <summary>
        /// Value 238.
        /// </summary>
        [System.ComponentModel.Description("United States of America")]
        US,
        /// <summary>
        /// Value 239. Its description shares a prefix with the member above, so prefix matching on
        /// descriptions can hit both.
        /// </summary>
        [System.ComponentModel.Description("United States Minor Outlying Islands")]
        UM,
        [System.ComponentModel.Description("Uruguay")]
        UY,
        [System.ComponentModel.Description("Uzbekistan")]
        UZ,
        [System.ComponentModel.Description("Vanuatu")]
        VU,
        [System.ComponentModel.Description("Venezuela (Bolivarian Republic of)")]
        VE,
        [System.ComponentModel.Description("Viet Nam")]
        VN,
        /// <summary>
        /// Value 245, with the next member at 246. The two Virgin Islands entries differ only in
        /// the parenthesised text.
        /// </summary>
        [System.ComponentModel.Description("Virgin Islands (British)")]
        VG,
        [System.ComponentModel.Description("Virgin Islands (U.S.)")]
        VI,
        [System.ComponentModel.Description("Wallis and Futuna")]
        WF,
        /// <summary>
        /// Value 248. Western Sahara is filed under W with a code starting with E.
        /// </summary>
        [System.ComponentModel.Description("Western Sahara")]
        EH,
        [System.ComponentModel.Description("Yemen")]
        YE,
        [System.ComponentModel.Description("Zambia")]
        ZM,
        /// <summary>
        /// Value 251, the last of 252 members. Enum.IsDefined is false for any int below 0 or above
        /// 251, although casting such an int to this type still compiles and runs.
        /// </summary>
        [System.ComponentModel.Description("Zimbabwe")]
        ZW,

    }
}
