/*
 * Thrown by DataAccess when the database refuses a command; vll gives the command's text.
 */
using System;

public sealed class CommandException : DataAccessException
{
    private readonly string commandText;

    public CommandException(string message, string commandText, Exception inner) : base(message, inner)
    {
        this.commandText = commandText;
    }

    public string vll()
    {
        return this.commandText;
    }
}
