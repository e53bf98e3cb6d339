/*
 * Holds a point in time as a DateTime that is kept in UTC. Every constructor either builds its
 * value with Kind Utc or converts its argument with ToUniversalTime, and the static factory and
 * parse methods convert their result the same way before wrapping it. Instance members forward to
 * the wrapped DateTime and return new instances for arithmetic, so a value never changes after it
 * is built. The one exception is default(UTCDateTime), for which no constructor runs: most
 * instance members call tryInitialize first, so that value reads as tick 0 UTC, while the
 * operators read the field directly.
 */
using System;
using System.Runtime.InteropServices;

namespace gartaVel.Engine.Time
{
    /// <summary>
    /// 모든 시간의 속성을 UTC 타임존으로 맞춰 UTC 시간을 표현할 수 있는 속성입니다.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UTCDateTime
    {
        /// <summary>
        /// False only in a default(UTCDateTime), such as an array element or an unassigned field,
        /// because every constructor sets it to true; tryInitialize uses it to tell that case
        /// apart.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Wrapped value; Kind is Utc for every value built by a constructor, factory or parse
        /// method here, which is why ToUniversalTime below can return it as is.
        /// </summary>
        private DateTime datetime;

        /// <summary>
        /// Lazily gives a default instance the value tick 0 with Kind Utc, the same as MinValue, so
        /// a default(UTCDateTime) and MinValue report the same Year, Ticks and string. It runs at
        /// most once per stored value, since it sets initialized afterwards.
        /// </summary>
        private void tryInitialize()
        {
            if (!initialized)
            {
                // Call Custom Constructor First
                datetime = new DateTime((long)0, DateTimeKind.Utc);
                initialized = true;
            }
        }

        public UTCDateTime Date
        {
            get
            {
                // Midnight of the value's day, like DateTime.Date.
                this.tryInitialize();
                return new UTCDateTime(datetime.Date);
            }
        }
        /// <summary>
        /// Returns the inner DateTime with Kind Utc, so code that needs a plain DateTime still sees
        /// UTC and not local time.
        /// </summary>
        public DateTime ToDateTime()
        {
            this.tryInitialize();
            return datetime;
        }

        public int Day
        {
            get
            {
                this.tryInitialize();
                return datetime.Day;
            }
        }

        public DayOfWeek DayOfWeek
        {
            get
            {
                this.tryInitialize();
                return datetime.DayOfWeek;
            }
        }

        public int DayOfYear
        {
            get
            {
                this.tryInitialize();
                return datetime.DayOfYear;
            }
        }

        public int Hour
        {
            get
            {
                this.tryInitialize();
                return datetime.Hour;
            }
        }

        public int Millisecond
        {
            get
            {
                this.tryInitialize();
                return datetime.Millisecond;
            }
        }

        public int Minute
        {
            get
            {
                this.tryInitialize();
                return datetime.Minute;
            }
        }

        public int Month
        {
            get
            {
                this.tryInitialize();
                return datetime.Month;
            }
        }

        /// <summary>
        /// Reads the clock in UTC directly, so the constructor's ToUniversalTime call leaves the
        /// value unchanged.
        /// </summary>
        public static UTCDateTime Now
        {
            get
            {
                return new UTCDateTime(DateTime.UtcNow);
            }
        }

        public int Second
        {
            get
            {
                this.tryInitialize();
                return datetime.Second;
            }
        }

        public long Ticks
        {
            get
            {
                this.tryInitialize();
                return datetime.Ticks;
            }
        }

        public TimeSpan TimeOfDay
        {
            get
            {
                this.tryInitialize();
                return datetime.TimeOfDay;
            }
        }

        public static UTCDateTime Today
        {
            get
            {
                // Midnight of the current UTC day, whatever the machine's time zone.
                return new UTCDateTime(DateTime.UtcNow.Date);
            }
        }

        public int Year
        {
            get
            {
                this.tryInitialize();
                return datetime.Year;
            }
        }

        /// <summary>
        /// Like every Add method here, this wraps the DateTime result in a new instance and leaves
        /// this one unchanged; DateTime throws ArgumentOutOfRangeException when the result would
        /// fall outside its range.
        /// </summary>
        public UTCDateTime Add(TimeSpan value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.Add(value));
        }

        public UTCDateTime AddDays(double value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.AddDays(value));
        }

        public UTCDateTime AddHours(double value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.AddHours(value));
        }

        public UTCDateTime AddMilliseconds(double value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.AddMilliseconds(value));
        }

        public UTCDateTime AddMinutes(double value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.AddMinutes(value));
        }

        /// <summary>
        /// DateTime.AddMonths clamps the day to the last day of the target month, so day 31 plus
        /// one month lands on day 30 of a 30-day month.
        /// </summary>
        public UTCDateTime AddMonths(int months)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.AddMonths(months));
        }

        public UTCDateTime AddSeconds(double value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.AddSeconds(value));
        }

        public UTCDateTime AddTicks(long value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.AddTicks(value));
        }

        public UTCDateTime AddYears(int value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.AddYears(value));
        }

        /// <summary>
        /// Passes through to the instance CompareTo; the result is negative, zero or positive, as
        /// with DateTime.Compare.
        /// </summary>
        public static int Compare(UTCDateTime t1, DateTime t2)
        {
            return t1.CompareTo(t2);
        }

        public static int Compare(UTCDateTime t1, UTCDateTime t2)
        {
            return t1.CompareTo(t2);
        }

        /// <summary>
        /// DateTime comparison uses Ticks alone and ignores Kind, so a DateTime argument is
        /// compared by its clock reading exactly as given, with no conversion to UTC.
        /// </summary>
        public int CompareTo(DateTime value)
        {
            this.tryInitialize();
            return datetime.CompareTo(value);
        }

        public int CompareTo(UTCDateTime value)
        {
            this.tryInitialize();
            return datetime.CompareTo(value.datetime);
        }

        public int CompareTo(object value)
        {
            this.tryInitialize();
            // A UTCDateTime compares by its value; anything else goes to DateTime.CompareTo.
            if (value is UTCDateTime)
                return CompareTo((UTCDateTime)value);
            // Per DateTime.CompareTo(object), a null value returns 1 and an object that is neither
            // DateTime nor UTCDateTime throws ArgumentException.
            return datetime.CompareTo(value);
        }

        public static int DaysInMonth(int year, int month)
        {
            return DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// True when the ticks match. Kind is not part of DateTime equality, so a local DateTime is
        /// compared as if its clock reading were UTC.
        /// </summary>
        public bool Equals(DateTime value)
        {
            this.tryInitialize();
            return datetime.Equals(value);
        }

        public bool Equals(UTCDateTime value)
        {
            this.tryInitialize();
            return datetime.Equals(value.datetime);
        }

        public override bool Equals(Object value)
        {
            this.tryInitialize();
            // A UTCDateTime is compared by its wrapped value. Anything else goes to
            // DateTime.Equals, which is true only for a DateTime with the same tick count and
            // false for null.
            if (value is UTCDateTime)
            {
                return Equals((UTCDateTime)value);
            }
            else
                return datetime.Equals(value);
        }

        public static bool Equals(UTCDateTime t1, DateTime t2)
        {
            return t1.Equals(t2);
        }

        public static bool Equals(UTCDateTime t1, UTCDateTime t2)
        {
            return t1.Equals(t2);
        }

        /// <summary>
        /// DateTime.FromBinary restores the Kind stored in the binary value. A local value is
        /// converted to UTC here, and a UTC value passes through unchanged.
        /// </summary>
        public static UTCDateTime FromBinary(long dateData)
        {
            return new UTCDateTime(DateTime.FromBinary(dateData).ToUniversalTime());
        }

        /// <summary>
        /// DateTime.FromFileTime yields local time, so ToUniversalTime turns it back into the UTC
        /// instant the file time stands for.
        /// </summary>
        public static UTCDateTime FromFileTime(long fileTime)
        {
            return new UTCDateTime(DateTime.FromFileTime(fileTime).ToUniversalTime());
        }

        public static UTCDateTime FromOADate(double d)
        {
            // OLE dates come back with Kind Unspecified; ToOADate writes the UTC value, so one is
            // read back as UTC.
            return new UTCDateTime(DateTime.SpecifyKind(DateTime.FromOADate(d), DateTimeKind.Utc));
        }

        public string[] GetDateTimeFormats()
        {
            this.tryInitialize();
            return datetime.GetDateTimeFormats();
        }

        public string[] GetDateTimeFormats(char format)
        {
            this.tryInitialize();
            return datetime.GetDateTimeFormats(format);
        }

        public string[] GetDateTimeFormats(IFormatProvider provider)
        {
            this.tryInitialize();
            return datetime.GetDateTimeFormats(provider);
        }

        public string[] GetDateTimeFormats(char format, IFormatProvider provider)
        {
            this.tryInitialize();
            return datetime.GetDateTimeFormats(format, provider);
        }

        /// <summary>
        /// Uses the wrapped value's hash, which matches Equals: two instances that are equal by
        /// ticks get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            this.tryInitialize();
            return datetime.GetHashCode();
        }

        public TypeCode GetTypeCode()
        {
            this.tryInitialize();
            return datetime.GetTypeCode();
        }

        /// <summary>
        /// For a DateTime whose Kind is Utc, DateTime.IsDaylightSavingTime returns false, so every
        /// value built by this struct's constructors reports false.
        /// </summary>
        public bool IsDaylightSavingTime()
        {
            this.tryInitialize();
            return datetime.IsDaylightSavingTime();
        }

        public static bool IsLeapYear(int year)
        {
            return DateTime.IsLeapYear(year);
        }

        /// <summary>
        /// DateTime.MaxValue taken as UTC, so no local offset shifts it.
        /// </summary>
        public static readonly UTCDateTime MaxValue = new UTCDateTime(DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc));
        /// <summary>
        /// Tick 0 with Kind Utc. This is the value that tryInitialize gives a default instance and
        /// that the TryParse methods return on failure.
        /// </summary>
        public static readonly UTCDateTime MinValue = new UTCDateTime((long)0);

        /// <summary>
        /// A string with no offset parses as Kind Unspecified, which ToUniversalTime treats as
        /// local time. On a machine at UTC+9, a clock reading of 09:00 becomes 00:00 UTC. A string
        /// with an offset or a trailing Z keeps its instant.
        /// </summary>
        public static UTCDateTime Parse(string s)
        {
            return new UTCDateTime(DateTime.Parse(s).ToUniversalTime());
        }

        public static UTCDateTime Parse(string s, IFormatProvider provider)
        {
            return new UTCDateTime(DateTime.Parse(s, provider).ToUniversalTime());
        }

        /// <summary>
        /// If styles include AdjustToUniversal, DateTime.Parse already returns Kind Utc and the
        /// ToUniversalTime call changes nothing; otherwise the same local-time reading as above
        /// applies.
        /// </summary>
        public static UTCDateTime Parse(string s, IFormatProvider provider, System.Globalization.DateTimeStyles styles)
        {
            return new UTCDateTime(DateTime.Parse(s, provider, styles).ToUniversalTime());
        }

        public static UTCDateTime ParseExact(string s, string format, IFormatProvider provider)
        {
            return new UTCDateTime(DateTime.ParseExact(s, format, provider).ToUniversalTime());
        }

        public static UTCDateTime ParseExact(string s, string format, IFormatProvider provider, System.Globalization.DateTimeStyles style)
        {
            return new UTCDateTime(DateTime.ParseExact(s, format, provider, style).ToUniversalTime());
        }

        public static UTCDateTime ParseExact(string s, string[] formats, IFormatProvider provider, System.Globalization.DateTimeStyles style)
        {
            return new UTCDateTime(DateTime.ParseExact(s, formats, provider, style).ToUniversalTime());
        }

        public TimeSpan Subtract(DateTime value)
        {
            this.tryInitialize();
            return datetime.Subtract(value);
        }

        public TimeSpan Subtract(UTCDateTime value)
        {
            this.tryInitialize();
            return datetime.Subtract(value.datetime);
        }

        public UTCDateTime Subtract(TimeSpan value)
        {
            this.tryInitialize();
            return new UTCDateTime(datetime.Subtract(value));
        }

        public long ToBinary()
        {
            this.tryInitialize();
            return datetime.ToBinary();
        }

        public long ToFileTime()
        {
            this.tryInitialize();
            return datetime.ToFileTime();
        }

        /// <summary>
        /// Returns a DateTime and not a UTCDateTime, because the constructor would convert a local
        /// value straight back to UTC.
        /// </summary>
        public DateTime ToLocalTime()
        {
            this.tryInitialize();
            return datetime.ToLocalTime();
        }

        public string ToLongDateString()
        {
            this.tryInitialize();
            return datetime.ToLongDateString();
        }

        public string ToLongTimeString()
        {
            this.tryInitialize();
            return datetime.ToLongTimeString();
        }

        public double ToOADate()
        {
            this.tryInitialize();
            return datetime.ToOADate();
        }

        public string ToShortDateString()
        {
            this.tryInitialize();
            return datetime.ToShortDateString();
        }

        public string ToShortTimeString()
        {
            this.tryInitialize();
            return datetime.ToShortTimeString();
        }

        public override string ToString()
        {
            this.tryInitialize();
            return datetime.ToString();
        }

        public string ToString(IFormatProvider provider)
        {
            this.tryInitialize();
            return datetime.ToString(provider);
        }

        public string ToString(string format)
        {
            this.tryInitialize();
            return datetime.ToString(format);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            this.tryInitialize();
            return datetime.ToString(format, provider);
        }

        /// <summary>
        /// The wrapped value already has Kind Utc, so DateTime.ToUniversalTime returns it without
        /// shifting.
        /// </summary>
        public DateTime ToUniversalTime()
        {
            this.tryInitialize();
            return datetime.ToUniversalTime();
        }

        /// <summary>
        /// Unlike Parse, this never throws for bad input. It reports failure through the return
        /// value and sets result to the MinValue equivalent, because an out parameter must be
        /// assigned on every path.
        /// </summary>
        public static bool TryParse(string s, out UTCDateTime result)
        {
            DateTime tempDatetime;
            bool sucessed = DateTime.TryParse(s, out tempDatetime);

            if (sucessed)
            {
                result = new UTCDateTime(tempDatetime.ToUniversalTime());
            }
            else
            {
                result = new UTCDateTime((long)0);
            }
            return sucessed;
        }

        public static bool TryParse(string s, IFormatProvider provider, System.Globalization.DateTimeStyles styles, out UTCDateTime result)
        {
            DateTime tempDatetime;
            bool sucessed = DateTime.TryParse(s, provider, styles, out tempDatetime);

            if (sucessed)
            {
                result = new UTCDateTime(tempDatetime.ToUniversalTime());
            }
            else
            {
                result = new UTCDateTime((long)0);
            }
            return sucessed;
        }

        public static bool TryParseExact(string s, string format, IFormatProvider provider, System.Globalization.DateTimeStyles style, out UTCDateTime result)
        {
            DateTime tempDatetime;
            bool sucessed = DateTime.TryParseExact(s, format, provider, style, out tempDatetime);

            if (sucessed)
            {
                result = new UTCDateTime(tempDatetime.ToUniversalTime());
            }
            else
            {
                result = new UTCDateTime((long)0);
            }
            return sucessed;
        }

        public static bool TryParseExact(string s, string[] formats, IFormatProvider provider, System.Globalization.DateTimeStyles style, out UTCDateTime result)
        {
            DateTime tempDatetime;
            bool sucessed = DateTime.TryParseExact(s, formats, provider, style, out tempDatetime);

            if (sucessed)
            {
                result = new UTCDateTime(tempDatetime.ToUniversalTime());
            }
            else
            {
                result = new UTCDateTime((long)0);
            }
            return sucessed;
        }

        /// <summary>
        /// Compares UTC date and time by seconds
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns>
        /// 0 - (a == b)
        /// 1 - (a-b=1) or (a+(-b)=1)
        /// -1 - (a-b=-1) or (a+(-b)=-1)
        /// </returns>
        public static int CompareBySeconds(UTCDateTime a, UTCDateTime b)
        {
            // Uses the operator below, which subtracts the raw tick counts, so a default instance
            // counts as tick 0.
            TimeSpan difftime = (a - b);
            // Convert.ToInt64 rounds to the nearest whole second, with halves going to the even
            // number. A difference of 0.4 s or 0.5 s rounds to 0 and gives 0. A difference of 0.7
            // s rounds to 1 and gives 1, and -1.5 s rounds to -2 and gives -1.
            if (Convert.ToInt64(difftime.TotalSeconds) == 0)
            {
                return 0;
            }
            else
            {
                // The sign is taken from the unrounded TotalSeconds. Since the rounded value is
                // nonzero here, the unrounded one is nonzero too, and the sign picks 1 or -1.
                if (difftime.TotalSeconds > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Subtracts the DateTime's ticks as given, with its Kind ignored, so a local DateTime
        /// yields a difference offset by the local UTC offset.
        /// </summary>
        public static TimeSpan operator-(UTCDateTime d1, DateTime d2)
        {
            return d1.datetime - d2;
        }

        /// <summary>
        /// The differences and comparisons read datetime directly without tryInitialize; a default
        /// instance holds default(DateTime), which has the same tick count 0, so results still
        /// agree with MinValue. Adding or taking a TimeSpan goes through Add and Subtract, which
        /// read a default instance as MinValue first.
        /// </summary>
        public static TimeSpan operator -(UTCDateTime d1, UTCDateTime d2)
        {
            return d1.datetime - d2.datetime;
        }

        public static UTCDateTime operator -(UTCDateTime d, TimeSpan t)
        {
            return d.Subtract(t);
        }

        /// <summary>
        /// Like every operator that takes a DateTime here, this compares ticks only and does no
        /// time-zone conversion on the DateTime operand.
        /// </summary>
        public static bool operator !=(UTCDateTime d1, DateTime d2)
        {
            return d1.datetime != d2;
        }

        public static bool operator !=(UTCDateTime d1, UTCDateTime d2)
        {
            return d1.datetime != d2.datetime;
        }

        public static UTCDateTime operator +(UTCDateTime d, TimeSpan t)
        {
            return d.Add(t);
        }

        public static bool operator <(UTCDateTime t1, DateTime t2)
        {
            return t1.datetime < t2;
        }

        public static bool operator <(UTCDateTime t1, UTCDateTime t2)
        {
            return t1.datetime < t2.datetime;
        }

        public static bool operator <=(UTCDateTime t1, DateTime t2)
        {
            return t1.datetime <= t2;
        }

        public static bool operator <=(UTCDateTime t1, UTCDateTime t2)
        {
            return t1.datetime <= t2.datetime;
        }

        public static bool operator ==(UTCDateTime d1, DateTime d2)
        {
            return d1.datetime == d2;
        }

        public static bool operator ==(UTCDateTime d1, UTCDateTime d2)
        {
            return d1.datetime == d2.datetime;
        }

        public static bool operator >(UTCDateTime t1, DateTime t2)
        {
            return t1.datetime > t2;
        }

        public static bool operator >(UTCDateTime t1, UTCDateTime t2)
        {
            return t1.datetime > t2.datetime;
        }

        public static bool operator >=(UTCDateTime t1, DateTime t2)
        {
            return t1.datetime >= t2;
        }

        public static bool operator >=(UTCDateTime t1, UTCDateTime t2)
        {
            return t1.datetime >= t2.datetime;
        }

        /// <summary>
        /// Converts any Kind to UTC. Local values are shifted by the local offset, Unspecified
        /// values are treated as local and shifted the same way, and Utc values are kept.
        /// </summary>
        public UTCDateTime(DateTime datetime)
        {
            this.initialized = true;
            this.datetime = datetime.ToUniversalTime();
        }

        /// <summary>
        /// Ticks are taken as UTC directly, with no local-offset shift; 0 gives the same value as
        /// MinValue.
        /// </summary>
        public UTCDateTime(long ticks)
        {
            this.initialized = true;
            this.datetime = this.datetime = new DateTime(ticks, DateTimeKind.Utc);
        }

        public UTCDateTime(int year, int month, int day)
        {
            this.initialized = true;
            this.datetime = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// Year, month and day are read in the given calendar and stored as the matching Gregorian
        /// UTC midnight, so the wrapped DateTime reports Gregorian fields.
        /// </summary>
        public UTCDateTime(int year, int month, int day, System.Globalization.Calendar calendar)
        {
            this.initialized = true;
            this.datetime = new DateTime(year, month, day, 0, 0, 0, 0, calendar, DateTimeKind.Utc);
        }

        /// <summary>
        /// Fields are read as UTC wall-clock values. DateTime throws ArgumentOutOfRangeException
        /// for a field outside its range, such as hour 24.
        /// </summary>
        public UTCDateTime(int year, int month, int day, int hour, int minute, int second)
        {
            this.initialized = true;
            this.datetime = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
        }
        public UTCDateTime(int year, int month, int day, int hour, int minute, int second, System.Globalization.Calendar calendar)
        {
            this.initialized = true;
            this.datetime = new DateTime(year, month, day, hour, minute, second, 0, calendar, DateTimeKind.Utc);
        }

        public UTCDateTime(int year, int month, int day, int hour, int minute, int second, int millisecond)
        {
            this.initialized = true;
            this.datetime = new DateTime(year, month, day, hour, minute, second, millisecond, DateTimeKind.Utc);
        }

        public UTCDateTime(int year, int month, int day, int hour, int minute, int second, int millisecond, System.Globalization.Calendar calendar)
        {
            this.initialized = true;
            this.datetime = new DateTime(year, month, day, hour, minute, second, millisecond, calendar, DateTimeKind.Utc);
        }
    }
}
