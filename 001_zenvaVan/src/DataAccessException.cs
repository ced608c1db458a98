/*
 * Thrown when the database refuses a command run through the data classes.
 */
using System;

public class DataAccessException : Exception
{
    public DataAccessException(string message, Exception inner) : base(message, inner)
    {
    }
}
