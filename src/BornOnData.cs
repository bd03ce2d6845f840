/*
 * Builds and reads a text format of records shaped as "<Identifier>=value\r". Each Record method
 * renders one field as such a record, while AddData appends raw text that Parse then reads record
 * by record. Parse first empties the customer fields and the serial list, then refills them with
 * values cut to fixed maximum lengths. It stops at the first malformed record and returns an error
 * code, keeping whatever earlier records had already set. Parse reads only text appended through
 * AddData, so AddData must come first.
 */
using System;
using System.Collections.Generic;

namespace IxreNo
{
  internal class BornOnData
  {
    /// <summary>
    /// Raw text read by Parse; AddData only appends to it, so repeated calls keep growing the same
    /// buffer.
    /// </summary>
    private string bornOnData = "";
    private string fileType = "BORN-ON";
    private string fileDate = "";
    private string soldTo = "";
    private string endCustomer = "";
    private string quoteNumber = "";
    private string salesOrderNumber = "";
    private List<string> serialNumbers;

    /// <summary>
    /// These caps apply only inside Parse; the constructor and setters store values of any length.
    /// </summary>
    const int MAX_SOLD_TO_LENGTH = 32;
    const int MAX_END_CUSTOMER_LENGTH = 32;
    const int MAX_QUOTE_NUMBER_LENGTH = 16;
    const int MAX_SALES_ORDER_NUMBER_LENGTH = 16;
    const int MAX_SERIAL_NUMBER_LENGTH = 30;

    public string FileType { get { return fileType; } set { fileType = value; } }
    public string FileDate { get { return fileDate; } set { fileDate = value; } }
    public string SoldTo { get { return soldTo; } set { soldTo = value; } }
    public string EndCustomer { get { return endCustomer; } set { endCustomer = value; } }
    public string QuoteNumber { get { return quoteNumber; } set { quoteNumber = value; } }
    public string SalesOrderNumber { get { return salesOrderNumber; } set { salesOrderNumber = value; } }
    public List<string> SerialNumbers { get { return serialNumbers; } set { serialNumbers = value; } }

    public BornOnData()
    {
      bornOnData = "";
      fileType = "BORN-ON";
      fileDate = "";
      soldTo = "";
      endCustomer = "";
      quoteNumber = "";
      salesOrderNumber = "";

      serialNumbers = new List<string>();
      serialNumbers.Clear();

    }

    public BornOnData(DateTime theDateTime, string theSoldTo, string theEndCustomer, string theQuoteNumber,
      string theSalesOrderNumber)
    {
      bornOnData = "";
      fileType = "BORN-ON";
      // Day, abbreviated month name and four-digit year, with the month name taken from the
      // current culture. Parse ignores File Date.
      fileDate = theDateTime.ToString("dd MMM yyyy");
      soldTo = theSoldTo;
      endCustomer = theEndCustomer;
      quoteNumber = theQuoteNumber;
      salesOrderNumber = theSalesOrderNumber;

      serialNumbers = new List<string>();
      serialNumbers.Clear();
    }

    public void AddSerialNumber(string theSerialNumber)
    {
      serialNumbers.Add(theSerialNumber);
    }

    public void AddData(string data)
    {
      bornOnData = bornOnData + data;
    }

    public string FileTypeRecord()
    {
      // A lone carriage return ends each record, and Parse uses it as the terminator.
      return "<File Type>=" + fileType + '\r';
    }

    public string FileDateRecord()
    {
      return "<File Date>=" + fileDate + '\r';
    }

    public string SoldToRecord()
    {
      return "<Sold To>=" + soldTo + '\r';
    }

    public string EndCustomerRecord()
    {
      return "<End Customer>=" + endCustomer + '\r';
    }

    public string QuoteNumberRecord()
    {
      return "<Quote Number>=" + quoteNumber + '\r';
    }

    public string SalesOrderNumberRecord()
    {
      return "<Sales Order Num>=" + salesOrderNumber + '\r';
    }

    public string SerialNumberRecord(int index)
    {
      // An index outside serialNumbers throws ArgumentOutOfRangeException.
      return "<Serial Num>=" + serialNumbers[index] + '\r';
    }

    public ParseReturnValue Parse()
    {
      int index = 0;

      // Resetting first means fields missing from the data come out empty; fileType and fileDate
      // are not reset.
      soldTo = "";
      endCustomer = "";
      quoteNumber = "";
      salesOrderNumber = "";
      serialNumbers.Clear();

      while (index < bornOnData.Length)
      {
        int xIndex;
        int yIndex;

        // extract identifier
        try
        {
          // When no '<' is found, xIndex is -1 and IndexOf throws, which the catch turns into
          // SyntaxError.
          xIndex = bornOnData.IndexOf('<', index);
          yIndex = bornOnData.IndexOf('>', xIndex);
        }
        catch (Exception)
        {
          return ParseReturnValue.SyntaxError;
        }

        // The '>' needs at least two characters after it for '=' and '\r'; for example "<A>=\r"
        // has length 5 with '>' at 2 = 5-3, so it passes with an empty value.
        if (xIndex < 0 || yIndex < 0 || yIndex <= xIndex || yIndex > bornOnData.Length - 3)
          return ParseReturnValue.SyntaxError;

        string identifier = bornOnData.Substring(xIndex + 1, yIndex - (xIndex + 1));
        index = yIndex + 1;

        // check for equal sign
        xIndex = bornOnData.IndexOf('=', index);
        // The '=' must come directly after '>'; a space between them fails.
        if (index < 0 || xIndex < 0 || index != xIndex)
          return ParseReturnValue.SyntaxError;
        index = xIndex + 1;

        // extract value
        yIndex = bornOnData.IndexOf('\r', index);
        // A last record without a closing '\r' fails the whole parse.
        if (yIndex < 0)
          return ParseReturnValue.SyntaxError;
        string value = bornOnData.Substring(index, yIndex - index);

        // Unknown identifiers are skipped without error, and a repeated identifier overwrites the
        // earlier value, except Serial Num, which appends.
        if (identifier == "File Type")
        {
          if (value != "BORN-ON")
            return ParseReturnValue.FileTypeError;
        }
        else if (identifier == "File Date")
        {
          // not used
        }
        else if (identifier == "Sold To")
        {
          // A 40-character value keeps only its first 32 characters.
          soldTo = (value.Length > MAX_SOLD_TO_LENGTH) ? value.Substring(0, MAX_SOLD_TO_LENGTH) : value;
        }
        else if (identifier == "End Customer")
        {
          endCustomer = (value.Length > MAX_END_CUSTOMER_LENGTH) ? value.Substring(0, MAX_END_CUSTOMER_LENGTH) : value;
        }
        else if (identifier == "Quote Number")
        {
          quoteNumber = (value.Length > MAX_QUOTE_NUMBER_LENGTH) ? value.Substring(0, MAX_QUOTE_NUMBER_LENGTH) : value;
        }
        else if (identifier == "Sales Order Num")
        {
          salesOrderNumber = (value.Length > MAX_SALES_ORDER_NUMBER_LENGTH) ? value.Substring(0, MAX_SALES_ORDER_NUMBER_LENGTH) : value;
        }
        else if (identifier == "Serial Num")
        {
          if (value.Length > MAX_SERIAL_NUMBER_LENGTH)
            serialNumbers.Add(value.Substring(0, MAX_SERIAL_NUMBER_LENGTH));
          else
            serialNumbers.Add(value);
        }

        // point to end of record
        index = yIndex + 1;
      }

      return ParseReturnValue.NoError;
    }
  }
}
