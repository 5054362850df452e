using System;

namespace GH360
{
    /// <summary>
    /// The songs of the list, indexed by list row in songs.dtb's order: the song's key, the
    /// channels of its original .mogg and the offset and size of its .mid and .mogg slots in the
    /// ark. The figures of the retail ark are not known here: the values are placeholders that
    /// hold together. The slots lie one after another from firstSlotAdress, past songs.dtb
    /// (719102) and locale.dtb (1158426), so none overlaps another; the co-op slots follow them.
    /// </summary>
    static class songInfo
    {
        const long firstSlotAdress = 4000000;

        public static string[] songName = new string[] {
            "song01", "song02", "song03", "song04", "song05", "song06", "song07", "song08", "song09", "song10",
            "song11", "song12", "song13", "song14", "song15", "song16", "song17", "song18", "song19", "song20",
            "song21", "song22", "song23", "song24", "song25", "song26", "song27", "song28", "song29", "song30",
            "song31", "song32", "song33", "song34", "song35", "song36", "song37", "song38", "song39", "song40",
            "song41", "song42", "song43", "song44", "song45", "song46", "song47", "song48", "song49", "song50",
            "song51", "song52", "song53", "song54", "song55", "song56", "song57", "song58", "song59", "song60",
            "song61", "song62", "song63", "song64", "song65", "song66", "song67", "song68", "song69", "song70",
            "song71", "song72", "song73", "song74"
        };

        public static int[] channels = new int[] {
            2, 5, 3, 6, 4, 2, 5, 3, 6, 4, 2, 5, 3, 6, 4, 2, 5, 3, 6, 4,
            2, 5, 3, 6, 4, 2, 5, 3, 6, 4, 2, 5, 3, 6, 4, 2, 5, 3, 6, 4,
            2, 5, 3, 6, 4, 2, 5, 3, 6, 4, 2, 5, 3, 6, 4, 2, 5, 3, 6, 4,
            2, 5, 3, 6, 4, 2, 5, 3, 6, 4, 2, 5, 3, 6
        };

        public static long[] midLength = new long[] {
            20000, 27900, 35800, 43700, 51600, 59500, 67500, 75400, 83300, 21200,
            29100, 37100, 45000, 52900, 60800, 68700, 76700, 84600, 22500, 30400,
            38300, 46200, 54200, 62100, 70000, 77900, 85800, 23800, 31700, 39600,
            47500, 55400, 63400, 71300, 79200, 87100, 25000, 33000, 40900, 48800,
            56700, 64600, 72500, 80500, 88400, 26300, 34200, 42100, 50100, 58000,
            65900, 73800, 81700, 89700, 27600, 35500, 43400, 51300, 59300, 67200,
            75100, 83000, 20900, 28800, 36800, 44700, 52600, 60500, 68400, 76400,
            84300, 22200, 30100, 38000
        };

        public static long[] moggLength = new long[] {
            2000000, 3234000, 4469000, 5703000, 2938000, 4172000, 5407000, 2641000,
            3876000, 5111000, 2345000, 3580000, 4814000, 2049000, 3283000, 4518000,
            5753000, 2987000, 4222000, 5456000, 2691000, 3925000, 5160000, 2395000,
            3629000, 4864000, 2098000, 3333000, 4567000, 5802000, 3037000, 4271000,
            5506000, 2740000, 3975000, 5209000, 2444000, 3678000, 4913000, 2148000,
            3382000, 4617000, 5851000, 3086000, 4320000, 5555000, 2790000, 4024000,
            5259000, 2493000, 3728000, 4962000, 2197000, 3432000, 4666000, 5901000,
            3135000, 4370000, 5604000, 2839000, 4074000, 5308000, 2543000, 3777000,
            5012000, 2246000, 3481000, 4715000, 5950000, 3185000, 4419000, 5654000,
            2888000, 4123000
        };

        public static long[] midStart = new long[songName.Length];

        public static long[] moggStart = new long[songName.Length];

        // The songs that have a second, co-op or lead/rhythm .ogg, each with its own slot.
        public static string[] songName_Coop = new string[] { "song03", "song17", "song40" };

        public static long[] moggLength_Coop = new long[] { 3200000, 4100000, 2600000 };

        public static long[] moggStart_Coop = new long[songName_Coop.Length];

        static songInfo()
        {
            long adress = firstSlotAdress;
            for (int i = 0; i < songName.Length; i++)
            {
                midStart[i] = adress;
                adress += midLength[i];
                moggStart[i] = adress;
                adress += moggLength[i];
            }
            for (int i = 0; i < songName_Coop.Length; i++)
            {
                moggStart_Coop[i] = adress;
                adress += moggLength_Coop[i];
            }
        }
    }
}
