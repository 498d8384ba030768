/*
 * Exception type that carries only a message string, passed straight to the base Exception.
 */
using System;

namespace ClipperLib
{
    class ClipperException : Exception
    {
        public ClipperException(string description) : base(description) { }
    }
}
