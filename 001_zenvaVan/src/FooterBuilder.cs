/*
 * The receipt footer. mof rebuilds it from the
 * footer setting (AppSettings.ctp) when that setting changes; mog gives the footer, building it
 * once if it was never built. The footer is the setting's lines, each ended with a line break.
 */
using System;

internal sealed class FooterBuilder
{
    private static string footer;

    public FooterBuilder()
    {
    }

    public void mof()
    {
        string text = Convert.ToString(AppSettings.ctp) ?? string.Empty;
        string[] lines = text.Replace("\r\n", "\n").Split('\n');
        footer = string.Join("\r\n", lines) + "\r\n";
    }

    public static string mog()
    {
        if (footer == null)
            new FooterBuilder().mof();
        return footer;
    }
}
