/*
 * Defines the option enumerations for logging: severity, line prefix, header depth, destination,
 * rollover period, profile, size quota and file-name ordering.
 */
namespace LogThis
{
    public enum eloglevel
    {
        error = 1,
        warn = 2,
        info = 3,
        verbose = 4
    }

    public enum elogprefix
    {
        none = 0,
        dt = 1,
        loglevel = 2,
        /// <summary>
        /// dt_loglevel is 3, the sum of dt and loglevel, although the enum carries no Flags
        /// attribute.
        /// </summary>
        dt_loglevel = 3
    }

    public enum elogheaderlevel
    {
        Level_1,
        Level_2,
        Level_3
    }

    public enum elogwhere
    {
        eventlog,
        file,
        eventlog_and_file
    }

    public enum elogperiod
    {
        none,
        day,
        week,
        month
    }

    public enum elogprofile
    {
        primary = 1,
        system = 2
    }


    public enum elogquotaformat
    {
        no_restriction, 
        kbytes,
        rows
    }

    public enum elognameformat
    {
        name_date,
        date_name
    }
}
