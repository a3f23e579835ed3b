using System;
using System.IO;

namespace Checksum
{
  public static class DoWork
  {
    public static Int32 CalculateSum(string filepath, Int32 size)
    {
      Int32 current = 0;
      Int32 keep = 0;
    
      using (var reader = new BinaryReader(File.Open(filepath, FileMode.Open)))
      {
        // Words start at offsets 0, 20, 40 and so on. A 45-byte file reads offsets 0, 20 and 40.
        // A start within 4 bytes of the end is skipped, as no whole word lies there.
        for (int pos = 0; pos + 4 <= size; pos += 20)
        {
          reader.BaseStream.Seek(pos, SeekOrigin.Begin);
          current = reader.ReadInt32();
          // Addition wraps silently on overflow, because the default context is unchecked.
          keep += current;
        }
        reader.Close();
        
      }
      return keep;
    }

    public static Int32 GetFileSize(string filepath)
    {
      var info = new FileInfo(filepath);
      // Files over Int32.MaxValue bytes throw OverflowException here.
      return Convert.ToInt32(info.Length);
    }
    
    public static Int32 GetCurrentSum(string filepath)
    {
      Int32 current = 0;
      
      using (var m = new BinaryReader(File.Open(filepath, FileMode.Open)))
      {
        // ALWAYS ASSUME it is FileMode.Open
        m.BaseStream.Seek(-4, SeekOrigin.End);
        // A file shorter than 4 bytes makes the seek above throw.
        current = m.ReadInt32();
        m.Close();
      }
      return current;
    }
    
    public static bool CheckSumExist(string filepath)
    {
      
      if (GetFileSize(filepath) >= 4 && GetCurrentSum(filepath) == CalculateSum(filepath, GetFileSize(filepath) - 4))
        return true;
      else
        return false;
    }    
        
    public static bool EncodeFile(string filepath)
    {
      try
      {
        if (CheckSumExist(filepath))
        {
          Int32 sum = CalculateSum(filepath, GetFileSize(filepath) - 4);
          using (var m = new BinaryWriter(File.Open(filepath, FileMode.Open)))
          {
            m.BaseStream.Seek(-4, SeekOrigin.End);
            m.Write(sum);
            m.Close();
          }
          return true;
        }
        
        // If no Checksum exists, then append a Checksum to the end of an existing file.
        Int32 appendSum = CalculateSum(filepath, GetFileSize(filepath));
        using (var m = new BinaryWriter(File.Open(filepath, FileMode.Append)))
        {
          // Append mode only permits positions at or after the original end.
          m.BaseStream.Seek(0, SeekOrigin.End);
          m.Write(appendSum);
          m.Close();
        }
        return true;
      }

      catch { return false; }
        
    }

  }
}
