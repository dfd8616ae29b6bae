namespace Zallevia.MyProjects.Datastore.Migration.Migrations
{
    // The migration steps' attributes name these (Descriptor._<from>._<to>._<script>).
    // Each constant is the path of a step's DDL script,
    // relative to the folder of this assembly: Scripts/<from>/<to>/<script>.sql, the versions
    // written as two digits (major, minor). The drop step has no target version.

    /// <summary>
    /// The DDL scripts of the datastore migration steps, by source and target version.
    /// </summary>
    public static class Descriptor
    {
        public static class _00
        {
            public const string _0_DESG010SR778283DROPDATASTORE_FFu = "Scripts/00/0_DESG010SR778283DROPDATASTORE_FFu.sql";

            public static class _10
            {
                public const string _DESG010SR769522_8012CreateSchema_KFe = "Scripts/00/10/DESG010SR769522_8012CreateSchema_KFe.sql";
            }
        }

        public static class _10
        {
            public static class _11
            {
                public const string _DESG010SR769553_8012AutostoreErrorChecking_KFe = "Scripts/10/11/DESG010SR769553_8012AutostoreErrorChecking_KFe.sql";
            }
        }

        public static class _11
        {
            public static class _12
            {
                public const string _DESG010SR769578_8012FakeSendToAutostore_KFe = "Scripts/11/12/DESG010SR769578_8012FakeSendToAutostore_KFe.sql";
            }
        }

        public static class _12
        {
            public static class _21
            {
                public const string _DESG010SR769737_8012A1Indexes_GBu = "Scripts/12/21/DESG010SR769737_8012A1Indexes_GBu.sql";
            }
        }
    }
}
