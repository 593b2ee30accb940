/*
 * Integer-backed enum with two values numbered from 1, so 0 names no member.
 */
namespace ccn { using System;

    public enum ApplyTypeEnum : int {
        AllCodes = 1,
        StartWithPrefix = 2,
    }
}
