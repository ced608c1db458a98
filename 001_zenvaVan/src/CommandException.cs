/*
 * Thrown by DataAccess when the database refuses a command; vll gives the database's error code
 * (SQLSTATE, empty when the server was not reached).
 */
using System;

public sealed class CommandException : DataAccessException
{
    private readonly string code;

    public CommandException(string message, string code, Exception inner) : base(message, inner)
    {
        this.code = code;
    }

    public string vll()
    {
        return this.code;
    }
}
