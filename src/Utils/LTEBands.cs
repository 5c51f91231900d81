using ValneTro.Api;
using System;

namespace ValneTro.Utils
{
    /// <summary>
    /// The enum value is the list position, not the band number: LTE_BAND_17 follows LTE_BAND_14
    /// with nothing between, so read the band number from the attribute's bandNo.
    /// </summary>
    public enum LTE_BAND
    {
        /// <summary>
        /// LTE_BAND_1
        /// </summary>
        [LTE_BAND_ATTR(1, "IMT", CellFrequency.MODULATION_TYPE.FDD, 0, 599, 190, 0, 1920)]
        LTE_BAND_1,

        /// <summary>
        /// LTE_BAND_2
        /// </summary>
        [LTE_BAND_ATTR(2, "PCS blocks A-F",CellFrequency.MODULATION_TYPE.FDD, 600, 1199, 80, 600, 1850)]
        LTE_BAND_2,

        /// <summary>
        /// LTE_BAND_3
        /// </summary>
        [LTE_BAND_ATTR(3, "DCS", CellFrequency.MODULATION_TYPE.FDD, 1200, 1949, 95, 1200, 1710)]
        LTE_BAND_3,

        /// <summary>
        /// LTE_BAND_4
        /// </summary>
        [LTE_BAND_ATTR(4, "AWS-1", CellFrequency.MODULATION_TYPE.FDD, 1950, 2399, 400, 1950, 1710)]
        LTE_BAND_4,

        /// <summary>
        /// LTE_BAND_5
        /// </summary>
        [LTE_BAND_ATTR(5, "CLR", CellFrequency.MODULATION_TYPE.FDD, 2400, 2649, 45, 2400, 824)]
        LTE_BAND_5,

        /// <summary>
        /// LTE_BAND_6
        /// </summary>
        [LTE_BAND_ATTR(6, "Reserved", CellFrequency.MODULATION_TYPE.FDD, 2650, 2749, 45, 2650, 830)]
        LTE_BAND_6,

        /// <summary>
        /// LTE_BAND_7
        /// </summary>
        [LTE_BAND_ATTR(7, "IMT-E", CellFrequency.MODULATION_TYPE.FDD, 2750, 3449, 120, 2750, 2500)]
        LTE_BAND_7,

        /// <summary>
        /// LTE_BAND_8
        /// </summary>
        [LTE_BAND_ATTR(8, "E-GSM", CellFrequency.MODULATION_TYPE.FDD, 3450, 3799, 45, 3450, 880)]
        LTE_BAND_8,
        /// <summary>
        /// LTE_BAND_9
        /// </summary>
        [LTE_BAND_ATTR(9, "UMTS 1700", CellFrequency.MODULATION_TYPE.FDD, 3800, 4149, 95, 3800, 1749.9)]
        LTE_BAND_9,

        /// <summary>
        /// LTE_BAND_10
        /// </summary>
        [LTE_BAND_ATTR(10, "E-AWS blocks A-I", CellFrequency.MODULATION_TYPE.FDD, 4150, 4749, 400, 4150, 1710)]
        LTE_BAND_10,

        /// <summary>
        /// LTE_BAND_11
        /// </summary>
        [LTE_BAND_ATTR(11, "Lower PDC", CellFrequency.MODULATION_TYPE.FDD, 4750, 4949, 48, 4750, 1427.9)]
        LTE_BAND_11,

        /// <summary>
        /// LTE_BAND_12
        /// </summary>
        [LTE_BAND_ATTR(12, "Lower SMH blocks A/B/C", CellFrequency.MODULATION_TYPE.FDD, 5010, 5179, 30, 5010, 699)]
        LTE_BAND_12,

        /// <summary>
        /// LTE_BAND_13
        /// </summary>
        [LTE_BAND_ATTR(13, "Upper SMH block C", CellFrequency.MODULATION_TYPE.FDD, 5180, 5279, -31, 5180, 777)]
        LTE_BAND_13,
        /// <summary>
        /// LTE_BAND_14
        /// </summary>
        [LTE_BAND_ATTR(14, "Upper SMH block D", CellFrequency.MODULATION_TYPE.FDD, 5280, 5379, -30, 5280, 788)]
        LTE_BAND_14,

        /// <summary>
        /// LTE_BAND_17
        /// </summary>
        [LTE_BAND_ATTR(17, "Lower SMH blocks B/C", CellFrequency.MODULATION_TYPE.FDD, 5730, 5849, 30, 5730, 704)]
        LTE_BAND_17,

        /// <summary>
        /// LTE_BAND_18
        /// </summary>
        [LTE_BAND_ATTR(18, "Lower 800", CellFrequency.MODULATION_TYPE.FDD, 5850, 5999, 45, 5850, 815)]
        LTE_BAND_18,

        /// <summary>
        /// LTE_BAND_19
        /// </summary>
        [LTE_BAND_ATTR(19, "Upper 800", CellFrequency.MODULATION_TYPE.FDD, 6000, 6149, 45, 6000, 830)]
        LTE_BAND_19,

        /// <summary>
        /// LTE_BAND_20
        /// </summary>
        [LTE_BAND_ATTR(20, "EU Digital Dividend", CellFrequency.MODULATION_TYPE.FDD, 6150, 6449, -41, 6150, 832)]
        LTE_BAND_20,

        /// <summary>
        /// LTE_BAND_21
        /// </summary>
        [LTE_BAND_ATTR(21, "Upper PDC", CellFrequency.MODULATION_TYPE.FDD, 6450, 6599, 48, 6450, 1447.9)]
        LTE_BAND_21,

        /// <summary>
        /// LTE_BAND_22
        /// </summary>
        [LTE_BAND_ATTR(22, "3500", CellFrequency.MODULATION_TYPE.FDD, 6600, 7399, 100, 6600, 3410)]
        LTE_BAND_22,

        /// <summary>
        /// LTE_BAND_23
        /// </summary>
        [LTE_BAND_ATTR(23, "S-Band AWS-4", CellFrequency.MODULATION_TYPE.FDD, 7500, 7699, 180, 7500, 2000)]
        LTE_BAND_23,

        /// <summary>
        /// LTE_BAND_24
        /// </summary>
        [LTE_BAND_ATTR(24, "L-Band", CellFrequency.MODULATION_TYPE.FDD, 7700, 8039, -101.5, 7700, 1626.5)]
        LTE_BAND_24,

        /// <summary>
        /// LTE_BAND_25
        /// </summary>
        [LTE_BAND_ATTR(25, "E-PCS blocks A-G", CellFrequency.MODULATION_TYPE.FDD, 8040, 8689, 80, 8040, 1850)]
        LTE_BAND_25,
        /// <summary>
        /// LTE_BAND_26
        /// </summary>
        [LTE_BAND_ATTR(26, "E-CLR", CellFrequency.MODULATION_TYPE.FDD, 8690, 9039, 45, 8690, 814)]
        LTE_BAND_26,
        /// <summary>
        /// LTE_BAND_27
        /// </summary>
        [LTE_BAND_ATTR(27, "SMR", CellFrequency.MODULATION_TYPE.FDD, 9040, 9209, 45, 9040, 807)]
        LTE_BAND_27,

        /// <summary>
        /// LTE_BAND_28
        /// </summary>
        [LTE_BAND_ATTR(28, "APT", CellFrequency.MODULATION_TYPE.FDD, 9210, 9659, 55, 9210, 703)]
        LTE_BAND_28,

        /// <summary>
        /// LTE_BAND_29
        /// </summary>
        [LTE_BAND_ATTR(29, "Lower SMH blocks D/E", CellFrequency.MODULATION_TYPE.FDD, 9660, 9769, 0, 9660, 717)]
        LTE_BAND_29,

        /// <summary>
        /// LTE_BAND_30
        /// </summary>
        [LTE_BAND_ATTR(30, "WCS blocks A/B", CellFrequency.MODULATION_TYPE.FDD, 9770, 9869, 45, 9770, 2305)]
        LTE_BAND_30,

        /// <summary>
        /// LTE_BAND_31
        /// </summary>
        [LTE_BAND_ATTR(31, "IMT", CellFrequency.MODULATION_TYPE.FDD, 9870, 9919, 10, 9870, 452.5)]
        LTE_BAND_31,

        /// <summary>
        /// LTE_BAND_32
        /// </summary>
        [LTE_BAND_ATTR(32, "L-Band", CellFrequency.MODULATION_TYPE.TDD, 9920, 10359, 0, 9920, 1452)]
        LTE_BAND_32,

        /// <summary>
        /// LTE_BAND_33
        /// </summary>
        [LTE_BAND_ATTR(33, "Pre-IMT", CellFrequency.MODULATION_TYPE.TDD, 36000, 36199, 0, 36000, 1900)]
        LTE_BAND_33,

        /// <summary>
        /// LTE_BAND_34
        /// </summary>
        [LTE_BAND_ATTR(34, "IMT", CellFrequency.MODULATION_TYPE.TDD, 36200, 36349, 0, 36200, 2010)]
        LTE_BAND_34,

        /// <summary>
        /// LTE_BAND_35
        /// </summary>
        [LTE_BAND_ATTR(35, "PCS", CellFrequency.MODULATION_TYPE.TDD, 36350, 36949, 0, 36350, 1850)]
        LTE_BAND_35,

        /// <summary>
        /// LTE_BAND_36
        /// </summary>
        [LTE_BAND_ATTR(36, "PCS", CellFrequency.MODULATION_TYPE.TDD, 36950, 37549, 0, 36950, 1930)]
        LTE_BAND_36,

        /// <summary>
        /// LTE_BAND_37
        /// </summary>
        [LTE_BAND_ATTR(37, "PCS", CellFrequency.MODULATION_TYPE.TDD, 37550, 37749, 0, 37550, 1910)]
        LTE_BAND_37,

        /// <summary>
        /// LTE_BAND_38
        /// </summary>
        [LTE_BAND_ATTR(38, "IMT-E", CellFrequency.MODULATION_TYPE.TDD, 37750, 38249, 0, 37750, 2570)]
        LTE_BAND_38,

        /// <summary>
        /// LTE_BAND_39
        /// </summary>
        [LTE_BAND_ATTR(39, "DCS-IMT", CellFrequency.MODULATION_TYPE.TDD, 38250, 38649, 0, 38250, 1880)]
        LTE_BAND_39,

        /// <summary>
        /// LTE_BAND_40
        /// </summary>
        [LTE_BAND_ATTR(40, "WCS", CellFrequency.MODULATION_TYPE.TDD, 38650, 39649, 0, 38650, 2300)]
        LTE_BAND_40,
        /// <summary>
        /// LTE_BAND_41
        /// </summary>
        [LTE_BAND_ATTR(41, "BRS/EBS", CellFrequency.MODULATION_TYPE.TDD, 39650, 41589, 0, 39650, 2496)]
        LTE_BAND_41,

        /// <summary>
        /// LTE_BAND_42
        /// </summary>
        [LTE_BAND_ATTR(42, "3400", CellFrequency.MODULATION_TYPE.TDD, 41590, 43589, 0, 41590, 3400)]
        LTE_BAND_42,

        /// <summary>
        /// LTE_BAND_43
        /// </summary>
        [LTE_BAND_ATTR(43, "3600", CellFrequency.MODULATION_TYPE.TDD, 43590, 45589, 0, 43590, 3600)]
        LTE_BAND_43,

        /// <summary>
        /// LTE_BAND_44
        /// </summary>
        [LTE_BAND_ATTR(44, "APT", CellFrequency.MODULATION_TYPE.TDD, 45590, 46589, 0, 45590, 703)]
        LTE_BAND_44,

        /// <summary>
        /// LTE_BAND_65
        /// </summary>
        [LTE_BAND_ATTR(65, "IMT", CellFrequency.MODULATION_TYPE.FDD, 65536, 66435, 190, 65536, 1920)]
        LTE_BAND_65,

        /// <summary>
        /// LTE_BAND_66
        /// </summary>
        [LTE_BAND_ATTR(66, "AWS-3", CellFrequency.MODULATION_TYPE.FDD, 66436, 67335, 400, 66436, 1710)]
        LTE_BAND_66,

        /// <summary>
        /// LTE_BAND_252
        /// </summary>
        [LTE_BAND_ATTR(252, "Band 252", CellFrequency.MODULATION_TYPE.FDD, 255144, 256143, 0, 255144, 5150)]
        LTE_BAND_252,

        /// <summary>
        /// LTE_BAND_255
        /// </summary>
        [LTE_BAND_ATTR(255, "Band 255", CellFrequency.MODULATION_TYPE.FDD, 260894, 262143, 0, 260894, 5725)]
        LTE_BAND_255
    }
}
