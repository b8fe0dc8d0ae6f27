/*
 * Declares five delegate types: three update callbacks taking nothing, an int offset or an int
 * zone number, and two callbacks taking a string value.
 */
namespace conventional_Configurator
{
    public delegate void UpdateCompanyNameDelegate();
    public delegate void UpdatePanelNamesDelegate(int offset);
    public delegate void UpdateTextNamesDelegate(int zone_number);
    public delegate void refresh_comms_status_bar_text_delegate(string value);
    public delegate void refresh_current_Text_name_delegate(string value);
}
