/*
 * Two message-less exception types that let callers tell two failure kinds apart by type.
 */
using System;
using LordaRex.Data;
using System.Security.Cryptography;

namespace LordaRex
{
    public class WlanClientException : Exception
    {
        public WlanClientException() : base() { }
    }

    public class SaveProfileException : Exception
    {
        public SaveProfileException() : base() { }
    }
}
