using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Attribute for parsing cvs file column.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class CsvColumnAttribute : Attribute
{
    /// <summary>
    /// Header name map to Data Object's field name. Header will be same as field name if not set.
    /// </summary>
    public String HeaderName { set; get; }

    /// <summary>
    /// Used to fetch Resources field quickly. 
    /// </summary>
    public String PathPrefix { set; get; }

    /// <summary>
    /// Is the column contains Resource path.
    /// </summary>
    public bool IsResource { set; get; }
};

/// <summary>
/// CSV data file parser based on property attribute.
/// </summary>
public class CsvData<T> where T : new()
{
    /// <summary>
    /// Property data.
    /// </summary>
    private class CsvFieldProperty
    {
        public System.Reflection.PropertyInfo info;
        public CsvColumnAttribute attribute;
    };

    /// <summary>
    /// Matches one field per match. All three alternatives capture into the same group "val", so
    /// quotes are stripped and backslash escapes inside quotes are kept as written.
    /// </summary>
    private static Regex CSV_LINE_SPLIT_REGEX = new Regex(@"
    # Match one value in valid CSV string.
    (?!\s*$)                                      # Don't match empty last value.
    \s*                                           # Strip whitespace before value.
    (?:                                           # Group for value alternatives.
      '(?<val>[^'\\]*(?:\\[\S\s][^'\\]*)*)'       # Either $1: Single quoted string,
    | ""(?<val>[^""\\]*(?:\\[\S\s][^""\\]*)*)""   # or $2: Double quoted string,
    | (?<val>[^,'""\s\\]*(?:\s+[^,'""\s\\]+)*)    # or $3: Non-comma, non-quote stuff.
    )                                             # End group of value alternatives.
    \s*                                           # Strip whitespace after value.
    (?:,|$)                                       # Field ends on comma or EOS.
    ", RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.IgnorePatternWhitespace);

    /// <summary>
    /// Use column name as index to parse the field.
    /// </summary>
    private string[] _headers;

    /// <summary>
    /// Original row strings.
    /// </summary>
    private List<string[]> _rows = new List<string[]>();

    /// <summary>
    /// All of the data objects that parsed.
    /// </summary>
    private List<T> _objects = new List<T>();

    /// <summary>
    /// Parsed data objects mapped by id.
    /// </summary>
    private Dictionary<object, T> _objectsById = new Dictionary<object, T>();

    /// <summary>
    /// All objects of type T.
    /// </summary>
    public List<T> Objects
    {
        get { return _objects; }
    }

    /// <summary>
    /// Split a csv line content into array.
    /// </summary>
    /// <param name="line">CSV line string.</param>
    /// <returns>Splited line values.</returns>
    private static string[] SplitLine(string line)
    {
        MatchCollection cells = CSV_LINE_SPLIT_REGEX.Matches(line);
        string[] colums = new string[cells.Count];
        for (int i = 0; i < colums.Length; i++)
        {
            // With ExplicitCapture only named groups are numbered, so group 1 is "val".
            colums[i] = cells[i].Groups[1].Value;
        }
        return colums;
    }


    ///<summary>
    /// Parse a csv data to T[][].
    ///</summary>
    public static T[][] ParseMatrix(string content, int startX = 1, int startY = 1)
    {
        Type type = typeof(T);

        // Accepts both LF and CRLF line endings.
        string[] lines = Regex.Split(content, "\r?\n");
        if (lines.Length <= startY)
        {
            throw new Exception("Invalid CSV content:" + content);
        }

        // One slot per line after startY. For example, 4 lines with startY 1 give 3 slots. A line
        // with no cells past startX, such as a trailing empty line, leaves its slot null.
        T[][] result = new T[lines.Length - startY][];
        for (int y = startY; y < lines.Length; ++y)
        {
            string[] row = SplitLine(lines[y]);
            // Skips lines with too few cells rather than throwing.
            if (row.Length <= startX)
            {
                continue;
            }

            T[] resultRow = new T[row.Length - startX];
            for (int x = startX; x < row.Length; ++x)
            {
                // Convert.ChangeType parses using the current culture, which affects decimal
                // separators in float cells.
                resultRow[x - startX] = (T)Convert.ChangeType(row[x], type);
            }
            result[y - startY] = resultRow;
        }

        return result;
    }

    /// <summary>
    /// Parse a csv data.
    /// </summary>
    /// <param name="content">CSV formated content</param>
    /// <param name="idField">T property name to be the id field, currently for that GetObject method</param>
    public CsvData(string content, string idField = null)
    {
        string[] lines = Regex.Split(content, "\r?\n");
        if (lines.Length == 0)
        {
            throw new Exception("Invalid CSV content:" + content);
        }

        //Init class fields.
        _headers = SplitLine(lines[0]);

        //Init headers
        Type type = typeof(T);
        Dictionary<String, CsvFieldProperty> columnMappers = new Dictionary<string, CsvFieldProperty>();
        System.Reflection.PropertyInfo[] fields = type.GetProperties();
        foreach (System.Reflection.PropertyInfo field in fields)
        {
            object[] attributes = field.GetCustomAttributes(typeof(CsvColumnAttribute), true);
            if (attributes.Length == 0)
                continue;
            CsvColumnAttribute attribute = attributes[0] as CsvColumnAttribute;
            // HeaderName overrides the property name. If two properties map to the same header,
            // the later one wins.
            string headerName = attribute.HeaderName != null ? attribute.HeaderName : field.Name;
            columnMappers[headerName] = new CsvFieldProperty
            {
                info = field,
                attribute = attribute
            };
        }

        //Init rows.
        for (int y = 1; y < lines.Length; ++y)
        {
            string line = lines[y];
            // Blank lines are skipped, so an index into Objects can differ from the line number.
            // The y in error messages is the line number, with the header as 0.
            if (line.Length == 0)
            {
                continue;
            }

            //Split row.
            string[] row = SplitLine(line);
            T rowObj = new T();

            //Parse row.
            for (int x = 0; x < _headers.Length; ++x)
            {
                // A row shorter than the header leaves the remaining properties at their defaults.
                if (x >= row.Length)
                    break;

                String header = _headers[x];
                string cell = row[x];

                if (columnMappers.ContainsKey(header))
                {
                    CsvFieldProperty prop = columnMappers[header];
                    object value = null;
                    // An empty cell is only allowed for reference types such as string. It throws
                    // for int, float or bool.
                    if (string.IsNullOrEmpty(cell) && prop.info.PropertyType.IsValueType)
                    {
                        throw new UnityException(string.Format("Value type can't be null, header: {0}, row: {1}, column: {2}.", header, y, x));
                    }
                    if (prop.attribute.IsResource)
                    {
                        // An empty resource cell leaves the property at its default value instead
                        // of failing.
                        if (cell.Length > 0)
                        {
                            //Load from resource directly.
                            if (!string.IsNullOrEmpty(prop.attribute.PathPrefix))
                                cell = prop.attribute.PathPrefix + cell;
                            value = Resources.Load(cell, prop.info.PropertyType);
                            if (value == null)
                            {
                                throw new UnityException("Can't load resource at: " + cell);
                            }
                        }
                    }
                    else
                    {
                        value = ConvertCell(cell, prop.info.PropertyType);
                    }
                    if (value != null)
                    {
                        prop.info.SetValue(rowObj, value, null);
                    }

                    //Set object map.
                    if (header == idField)
                    {
                        // Keyed by the converted value. A later row with the same id replaces the
                        // earlier one.
                        _objectsById[value] = rowObj;
                    }
                }
                else
                {
                    Debug.LogWarning(string.Format("Unmapped CSV header '{0}' for type {1}, row: {2}, column: {3}.", header, type, y, x));
                }
            }

            //New record parsed.
            _rows.Add(row);
            // _rows and _objects are added together, so GetRow(i) is the source text of this[i].
            _objects.Add(rowObj);
        }
    }

    private object ConvertCell(string cell, Type propertyType)
    {
        if (propertyType.IsEnum)
            return Enum.Parse(propertyType, cell);
        if (propertyType.IsArray)
        {
            // The row was already split on commas, so a cell holding an array must be quoted to
            // keep its commas. For example, "1,2,3" becomes three elements.
            var values = cell.Split(',');
            var elemType = propertyType.GetElementType();
            var array = Array.CreateInstance(elemType, values.Length);
            for (int i = 0; i < values.Length; ++i)
                array.SetValue(ConvertCell(values[i], elemType), i);
            return array;
        }
        return Convert.ChangeType(cell, propertyType);
    }

    /// <summary>
    /// Get data object at index.
    /// </summary>
    public T this[int index]
    {
        get { return _objects[index]; }
    }

    /// <summary>
    /// Get data objects by specified Id.
    /// You may have to use CsvData(string content, string idField) constuctor to set id field first.
    /// </summary>
    public T GetObject(System.Object id)
    {
        // Keys are compared with object equality, so the id must be of the property's exact type.
        // A boxed int 5 does not match a long 5.
        if (_objectsById.ContainsKey(id))
        {
            return _objectsById[id];
        }
        return default(T);
    }

    /// <summary>
    /// Get data row at index.
    /// </summary>
    public string[] GetRow(int index)
    {
        return _rows[index];
    }

    /// <summary>
    /// Get cell data.
    /// </summary>
    public String GetCell(int x, int y)
    {
        return _rows[y][x];
    }

    /// <summary>
    /// Length of the Data Array.
    /// </summary>
    public int Length
    {
        get
        {
            return _objects.Count;

        }
    }
    public T RandomObject()
    {
        return this[UnityEngine.Random.Range(0, Length)];
    }
};
