/*
 * One line of a CSV file: the field values in order.
 */
using System.Collections.Generic;

internal sealed class CsvRow : List<string>
{
}
