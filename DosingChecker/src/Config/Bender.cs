/*
 * Holds one static, read-only Guid that other code reads as Bender.Id; the class has no other
 * members.
 */
using System;


namespace DosingChecker.Config
{
    public class Bender
    {
        public static readonly Guid Id = Guid.Empty;
    }
}
