/*
 * Holds the blob size limits, the patient-permission flag and the client and server versions as a
 * snapshot that cannot change from outside, since every value comes through the constructor and
 * the setters are private. The limits and the flag are nullable so that an unloaded value stays
 * null instead of defaulting to zero or false. The nested NoahVersion groups four numeric version
 * parts with a free-text patch string and is used for both the client and the server version.
 */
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
            ClientVersion = clientVersion;
            MaxBigBlobSize = maxBigBlobSize;
            MaxManufacturerBlobSize = maxManufacturerBlobSize;
            MaxSetupBlobSize = maxSetupBlobSize;
            MaxSmallBlobSize = maxSmallBlobSize;
            ModulesCanSetPatient = modulesCanSetPatient;
            ServerVersion = serverVersion;
        }

        /// <summary>
        /// Current Client NoahClient version
        /// </summary>
        public NoahVersion ClientVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Noah regular big blob limit (in byte)
        /// </summary>
        public int? MaxBigBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Noah manufacturer private blob limit (in byte)
        /// </summary>
        public int? MaxManufacturerBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Noah setup blob limit (in byte)
        /// </summary>
        public int? MaxSetupBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Noah regular small blob limit (in byte)
        /// </summary>
        public int? MaxSmallBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Indicates whether clients created by PRIVATE modules are allowed
        /// to call PATIENT instructions.
        /// </summary>
        public bool? ModulesCanSetPatient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Current Server NoahClient version
        /// </summary>
        public NoahVersion ServerVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Immutable version record whose numeric parts are plain ints with no range check.
        /// </summary>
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

            /// <summary>
            /// Free text kept beside the numeric parts; nothing here parses or compares it.
            /// </summary>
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
