using System.Runtime.CompilerServices;

namespace Privevex.Noah.JournalModule.Business
{
    // Noah property value as nullable type are not delivered, if NoahProperties are not loaded.
    public class NoahProperties
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoahProperties(NoahVersion clientVersion,
                              int? maxBigBlobSize,
                              int? maxManufacturerBlobSize,
                              int? maxSetupBlobSize,
                              int? maxSmallBlobSize,
                              bool? modulesCanSetPatient,
                              NoahVersion serverVersion)
        {
            /// <summary>
            /// Current Client NoahClient version
            /// </summary>
            ClientVersion = clientVersion;

            /// <summary>
            /// Noah regular big blob limit (in byte)
            /// </summary>
            MaxBigBlobSize = maxBigBlobSize;

            /// <summary>
            /// Noah manufacturer private blob limit limit (in byte)
            /// </summary>
            MaxManufacturerBlobSize = maxManufacturerBlobSize;

            /// <summary>
            /// Noah setup blob limit (in byte)
            /// </summary>
            MaxSetupBlobSize = maxSetupBlobSize;

            /// <summary>
            /// Noah regular small blob limit (in byte)
            /// </summary>
            MaxSmallBlobSize = maxSmallBlobSize;

            /// <summary>
            /// Indicates whether clients created by PRIVATE modules are allowed
            /// to call PATIENT instructions.
            /// </summary>
            ModulesCanSetPatient = modulesCanSetPatient;

            /// <summary>
            /// Current Server NoahClient version
            /// </summary>
            ServerVersion = serverVersion;
        }

        public NoahVersion ClientVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public int? MaxBigBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public int? MaxManufacturerBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public int? MaxSetupBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public int? MaxSmallBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public bool? ModulesCanSetPatient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public NoahVersion ServerVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public class NoahVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public NoahVersion(int fileBuildPart,
                               int fileMajorPart,
                               int fileMinorPart,
                               int filePrivatePart,
                               string patchVersion)
            {
                FileBuildPart = fileBuildPart;
                FileMajorPart = fileMajorPart;
                FileMinorPart = fileMinorPart;
                FilePrivatePart = filePrivatePart;
                PatchVersion = patchVersion;
            }

            public int FileBuildPart
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set;
            }

            public int FileMajorPart
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set;
            }

            public int FileMinorPart
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set;
            }

            public int FilePrivatePart
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set;
            }

            public string PatchVersion
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set;
            }
        }
    }
}
