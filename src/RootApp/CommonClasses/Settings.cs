namespace DirectoryMonitor
{
  #region Toolbox

  internal sealed class ToolboxType
  {
    internal static readonly byte[] names;

    internal readonly int reserved;

    static ToolboxType()
    {
      if (names == null)
      {
        string str = "RGlyZWN0b3J5TW9uaXRvciU=";
        byte[] buffer = System.Convert.FromBase64String(str);
        str = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
        System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
        names = BuilderAttribute.FindConfig(97L, manifestResourceStream);
      }
    }

    #region padding
    public ToolboxType()
    {
    }
    #endregion

    internal static int FindConfig(int offset)
    {
      return System.BitConverter.ToInt32(ToolboxType.names, offset);
    }

    internal static long jf(int offset)
    {
      return System.BitConverter.ToInt64(ToolboxType.names, offset);
    }

    internal static float jg(int offset)
    {
      return System.BitConverter.ToSingle(ToolboxType.names, offset);
    }

    internal static double jh(int offset)
    {
      return System.BitConverter.ToDouble(ToolboxType.names, offset);
    }

    internal static void FindConfig(System.Array destination, int offset)
    {

      int length = 0;
      if ((ToolboxType.names[offset] & 128) == 0)
      {
        length = (int)ToolboxType.names[offset];
        offset++;
      }
      else if ((ToolboxType.names[offset] & 64) == 0)
      {
        length = (int)(((int)ToolboxType.names[offset] & -129) << 8);
        length |= (int)ToolboxType.names[offset + 1];
        offset += 2;
      }
      else
      {
        length = (int)(((int)ToolboxType.names[offset] & -193) << 24);
        length |= (int)ToolboxType.names[offset + 1] << 16;
        length |= (int)ToolboxType.names[offset + 2] << 8;
        length |= (int)ToolboxType.names[offset + 3];
        offset += 4;
      }
      if (length < 1)
      {
        return;
      }
      System.Buffer.BlockCopy(ToolboxType.names, offset, destination, 0, length);
    }
  }


  #endregion

  #region GroupManager

  internal sealed class GroupManager
  {
    internal static readonly byte[] names;

    static GroupManager()
    {
      if (names == null)
      {
        string str = "RGlyZWN0b3J5TW9uaXRvciQ=";
        byte[] buffer = System.Convert.FromBase64String(str);
        str = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
        System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
        names = BuilderAttribute.FindConfig(97L, manifestResourceStream);
      }
    }

    #region padding
    public GroupManager()
    {
    }
    #endregion

    internal static string FindConfig(int offset)
    {
      int length = 0;
      if ((GroupManager.names[offset] & 128) == 0)
      {
        length = (int)GroupManager.names[offset];
        offset++;
      }
      else if ((GroupManager.names[offset] & 64) == 0)
      {
        length = (int)(((int)GroupManager.names[offset] & -129) << 8);
        length |= (int)GroupManager.names[offset + 1];
        offset += 2;
      }
      else
      {
        length = (int)(((int)GroupManager.names[offset] & -193) << 24);
        length |= (int)GroupManager.names[offset + 1] << 16;
        length |= (int)GroupManager.names[offset + 2] << 8;
        length |= (int)GroupManager.names[offset + 3];
        offset += 4;
      }
      if (length < 1)
      {
        return System.String.Empty;
      }
      string @string = System.Text.Encoding.Unicode.GetString(GroupManager.names, offset, length);
      return System.String.Intern(@string);
    }
  }

  internal sealed class BuilderAttribute
  {
    private static readonly object syncRoot;

    private static readonly int decryptCapacity;

    private static readonly int inflateCapacity;

    private static readonly System.IO.MemoryStream decryptBuffer;

    private static readonly System.IO.MemoryStream inflateBuffer;

    private static readonly byte reserved;


    private static string GetAssemblyShortName(System.Reflection.Assembly assembly)
    {

      string input = assembly.FullName;
      int commaIndex = input.IndexOf(',');
      if (commaIndex >= 0)
      {
        input = input.Substring(0, commaIndex);
      }
      return input;
    }

    private static byte[] GetPublicKeyToken(System.Reflection.Assembly assembly)
    {
      try
      {
        string fullName = assembly.FullName;
        int tokenIndex = fullName.IndexOf("PublicKeyToken=");
        if (tokenIndex < 0)
        {
          tokenIndex = fullName.IndexOf("publickeytoken=");
        }
        if (tokenIndex < 0)
        {
          return ConfigCollection.names;
        }
        tokenIndex += 15;
        if (((fullName[tokenIndex] == 'n') || (fullName[tokenIndex] == 'N')))
        {
          return ConfigCollection.names;
        }
        string s = fullName.Substring(tokenIndex, 16);
        long token = long.Parse(s, System.Globalization.NumberStyles.HexNumber);
        byte[] bytes = System.BitConverter.GetBytes(token);
        System.Array.Reverse(bytes);

        return bytes;

      }
      catch
      {
      }

      return null;
    }



    static BuilderAttribute()
    {
      BuilderAttribute.decryptBuffer = ActivityConverter.names;
      BuilderAttribute.inflateBuffer = ActivityConverter.names;
      BuilderAttribute.decryptCapacity = 2147483647;
      BuilderAttribute.inflateCapacity = -2147483648;
      BuilderAttribute.decryptBuffer = new System.IO.MemoryStream(0);
      BuilderAttribute.inflateBuffer = new System.IO.MemoryStream(0);
      BuilderAttribute.syncRoot = new object();
    }

    #region padding
    public BuilderAttribute()
    {
    }
    #endregion

    internal static byte[] FindConfig(System.IO.Stream input)
    {

      byte[] result;
      object lockObject;
      System.Threading.Monitor.Enter(lockObject = BuilderAttribute.syncRoot);
      try
      {
        result = BuilderAttribute.LoadPlugin(97L, input);
      }
      finally
      {
        System.Threading.Monitor.Exit(lockObject);
      }
      return result;
    }

    internal static byte[] FindConfig(long key, System.IO.Stream input)
    {
      byte[] result;


      try
      {
        result = BuilderAttribute.FindConfig(input);
      }
      catch (System.Security.HostProtectionException)
      {
        result = BuilderAttribute.LoadPlugin(97L, input);
      }
      return result;
    }

    internal static byte[] LoadPlugin(long key, System.IO.Stream input)
    {
      System.IO.Stream stream = input;
      System.IO.MemoryStream memoryStream = ActivityConverter.names;
      ushort flags = (ushort)input.ReadByte();

      for (int i = 1; i < 4; i++)
      {
        input.ReadByte();
      }
      if ((flags & 2) != 0)
      {
        System.Security.Cryptography.DESCryptoServiceProvider dESCryptoServiceProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
        byte[] iv = MenuItemTable.FindConfig(8);
        int ivRead = input.Read(iv, 0, 8);
        dESCryptoServiceProvider.IV = iv;
        byte[] desKey = MenuItemTable.FindConfig(8);
        int keyRead = input.Read(desKey, 0, 8);
        bool keyIsEmpty = true;
        byte[] keyBytes = desKey;
        int j = 0;
        while (j < (int)AddinResolver.FindConfig(keyBytes))
        {
          byte b = keyBytes[j];
          if (b != 0)
          {
            keyIsEmpty = false;
            break;
          }
          j++;
        }
        if (keyIsEmpty)
        {
          desKey = BuilderAttribute.GetPublicKeyToken(System.Reflection.Assembly.GetExecutingAssembly());
        }
        dESCryptoServiceProvider.Key = desKey;
        if (BuilderAttribute.decryptBuffer == null)
        {
          if (BuilderAttribute.decryptCapacity == 2147483647)
          {
            BuilderAttribute.decryptBuffer.Capacity = (int)input.Length;
          }
          else
          {
            BuilderAttribute.decryptBuffer.Capacity = BuilderAttribute.decryptCapacity;
          }
        }
        BuilderAttribute.decryptBuffer.Position = 0L;
        System.Security.Cryptography.ICryptoTransform cryptoTransform = dESCryptoServiceProvider.CreateDecryptor();
        int inputBlockSize = cryptoTransform.InputBlockSize;
        int outputBlockSize = cryptoTransform.OutputBlockSize;
        byte[] outputBlock = MenuItemTable.FindConfig(cryptoTransform.OutputBlockSize);
        byte[] inputBlock = MenuItemTable.FindConfig(cryptoTransform.InputBlockSize);
        int position;
        for (position = (int)input.Position; position + inputBlockSize < input.Length; position += inputBlockSize)
        {
          int blockRead = input.Read(inputBlock, 0, inputBlockSize);
          int count = cryptoTransform.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
          BuilderAttribute.decryptBuffer.Write(outputBlock, 0, count);
        }
        int finalRead = input.Read(inputBlock, 0, (int)(input.Length - (long)position));
        byte[] buffer = cryptoTransform.TransformFinalBlock(inputBlock, 0, (int)(input.Length - (long)position));
        BuilderAttribute.decryptBuffer.Write(buffer, 0, (int)AddinResolver.FindConfig(buffer));
        stream = BuilderAttribute.decryptBuffer;
       
        stream.Position = 0L;
        memoryStream = BuilderAttribute.decryptBuffer;
      }
      if ((flags & 8) != 0)
      {
        if (BuilderAttribute.inflateBuffer == null)
        {
          if (BuilderAttribute.inflateCapacity == -2147483648)
          {
            BuilderAttribute.inflateBuffer.Capacity = (int)stream.Length * 2;
          }
          else
          {
            BuilderAttribute.inflateBuffer.Capacity = BuilderAttribute.inflateCapacity;
          }
        }
        BuilderAttribute.inflateBuffer.Position = 0L;
        System.IO.Compression.DeflateStream deflateStream = new System.IO.Compression.DeflateStream(stream, System.IO.Compression.CompressionMode.Decompress);
        int chunkSize = 1000;
        byte[] chunk = MenuItemTable.FindConfig(chunkSize);
        int bytesRead;
        do
        {
          bytesRead = deflateStream.Read(chunk, 0, chunkSize);
          if (bytesRead > 0)
          {
            BuilderAttribute.inflateBuffer.Write(chunk, 0, bytesRead);
          }
        }
        while (bytesRead >= chunkSize);
        memoryStream = BuilderAttribute.inflateBuffer;

      }

      if (memoryStream != null)
      {
        return memoryStream.ToArray();
      }
      byte[] remaining = MenuItemTable.FindConfig((int)checked(input.Length - input.Position));
      int remainingRead = input.Read(remaining, 0, (int)AddinResolver.FindConfig(remaining));
      byte[] result = remaining;
 
      return result;
    }
  }


  #endregion

  #region PageLayout

  internal sealed class PageLayout
  {
    public string names;

    public string optionsCount;

    public NodeEditor.AssistantLoader ig;

    public PageLayout(string names)
    {
      this.ig = (NodeEditor.AssistantLoader)ToolboxType.FindConfig(6640);
      this.names = names;
    }

    public PageLayout(string names, string optionsCount)
    {
      this.ig = (NodeEditor.AssistantLoader)ToolboxType.FindConfig(6644);
      this.names = names;
      this.optionsCount = optionsCount;
    }

    public PageLayout(string names, NodeEditor.AssistantLoader optionsCount)
    {
      this.ig = (NodeEditor.AssistantLoader)ToolboxType.FindConfig(6648);
      this.names = names;
      this.ig = optionsCount;
    }

    public PageLayout(string names, string optionsCount, NodeEditor.AssistantLoader optionsPosition)
    {
      this.ig = (NodeEditor.AssistantLoader)ToolboxType.FindConfig(6652);
      this.names = names;
      this.optionsCount = optionsCount;
      this.ig = optionsPosition;
    }

    internal NodeEditor.DatabaseList.ActivatorDictionary FindConfig()
    {
      NodeEditor.DatabaseList.ActivatorDictionary result = new NodeEditor.DatabaseList.ActivatorDictionary();
      if (this.optionsCount == null)
      {
        result.ic = this.names;
      }
      else
      {
        result.ic = this.optionsCount;
        result.id = this.names;
      }
      result.optionsCount = (int)this.ig;
      return result;
    }
  }

  #endregion

  #region ProcessHelper

  internal sealed class ProcessHelper
  {
    internal static uint names;

    internal static uint optionsCount;

    internal static int ih;

    private static bool windowFound;

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetLastError", ExactSpelling = true)]
    internal static extern void FindConfig(uint errorCode);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CloseHandle", ExactSpelling = true)]
    internal static extern int FindConfig(System.IntPtr handle);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "OpenProcess", ExactSpelling = true)]
    internal static extern System.IntPtr LoadPlugin(uint desiredAccess, int inheritHandle, uint processId);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId", ExactSpelling = true)]
    internal static extern uint FindConfig();

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    internal static extern System.IntPtr FindConfig(string fileName);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    internal static extern ProcessHelper.FormScope FindConfig(System.IntPtr module, string procName);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    internal static extern ProcessHelper.OutlineManager jl(System.IntPtr module, string procName);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    internal static extern ProcessHelper.TextFileContext jm(System.IntPtr module, string procName);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    internal static extern ProcessHelper.DeviceStack jn(System.IntPtr module, string procName);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    internal static extern ProcessHelper.TreeNodeManager jo(System.IntPtr module, string procName);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    internal static extern ProcessHelper.GroupQueue jp(System.IntPtr module, string procName);

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal static extern int FindConfig(System.IntPtr window, System.Text.StringBuilder className, int maxCount);



    #region padding
    public ProcessHelper()
    {

    }
    #endregion


    private static int EnumWindowCallback(System.IntPtr window, System.IntPtr lParam)
    {

      string[] classNames = SymbolCollection.FindConfig(ToolboxType.FindConfig(7096));
      classNames[ToolboxType.FindConfig(7100)] = GroupManager.FindConfig(37750);
      string className = ProcessHelper.LoadPlugin(window);
      for (int i = ToolboxType.FindConfig(7104); i < (int)DomainList.FindConfig(classNames); i += ToolboxType.FindConfig(7120))
      {
        string candidate = classNames[i];
        if (System.String.Compare(className, candidate, ToolboxType.FindConfig(7108) != 0) == 0)
        {
          ProcessHelper.windowFound = (ToolboxType.FindConfig(7112) != 0);
          int result = ToolboxType.FindConfig(7116);
        

          return result;
        }
      }
      return ToolboxType.FindConfig(7124);
    }

    internal static string LoadPlugin(System.IntPtr window)
    {
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(ToolboxType.FindConfig(7128));
      ProcessHelper.FindConfig(window, stringBuilder, stringBuilder.Capacity);
      return stringBuilder.ToString();
    }

    internal static void jj()
    {
      if (ProcessHelper.jk())
      {
        string text = GroupManager.FindConfig(37765);
        throw new System.Exception(System.String.Format(GroupManager.FindConfig(37782), text));
      }
    }

    internal static bool jk()
    {
      try
      {
        if (System.Diagnostics.Debugger.IsAttached)
        {
          bool result = ToolboxType.FindConfig(7132) != 0;
         
          return result;
        }
        System.IntPtr kernelModule = ProcessHelper.FindConfig(GroupManager.FindConfig(37901));
        ProcessHelper.DeviceStack deviceStack = ProcessHelper.jn(kernelModule, GroupManager.FindConfig(37926));
        if (deviceStack != null && deviceStack() != 0)
        {
          bool result = ToolboxType.FindConfig(7136) != 0;
         
          return result;
        }
        uint processId = ProcessHelper.FindConfig();
        System.IntPtr processHandle = ProcessHelper.LoadPlugin((uint)ToolboxType.FindConfig(7140), ToolboxType.FindConfig(7144), processId);
        if (PaneList.FindConfig(processHandle, System.IntPtr.Zero))
        {
          try
          {
            ProcessHelper.TextFileContext textFileContext = ProcessHelper.jm(kernelModule, GroupManager.FindConfig(37961));
            if (textFileContext != null)
            {
              int debuggerPresent = ToolboxType.FindConfig(7148);
              if (textFileContext(processHandle, ref debuggerPresent) != 0 && debuggerPresent != 0)
              {
                bool result = ToolboxType.FindConfig(7152) != 0;
               
                return result;
              }
            }
          }
          finally
          {
            int closeResult = ProcessHelper.FindConfig(processHandle);
          }
        }
        bool invalidHandleTrapped = (byte)ToolboxType.FindConfig(7156) != 0;
        try
        {
          int invalidCloseResult = ProcessHelper.FindConfig(new System.IntPtr(ToolboxType.FindConfig(7160)));
        }
        catch
        {
          invalidHandleTrapped = ((byte)ToolboxType.FindConfig(7164) != 0);
        }
        if (invalidHandleTrapped)
        {
          bool result = ToolboxType.FindConfig(7168) != 0;
         
          return result;
        }
        try
        {
          System.IntPtr userModule = ProcessHelper.FindConfig(GroupManager.FindConfig(38014));
          ProcessHelper.GroupQueue groupQueue = ProcessHelper.jp(userModule, GroupManager.FindConfig(38035));
          if (groupQueue != null)
          {
            ProcessHelper.windowFound = (ToolboxType.FindConfig(7172) != 0);
            int enumResult = groupQueue(new ProcessHelper.MenuOptions(ProcessHelper.EnumWindowCallback), System.IntPtr.Zero);
            if (ProcessHelper.windowFound)
            {
              bool result = ToolboxType.FindConfig(7176) != 0;
             
              return result;
            }
          }
        }
        catch
        {
        }
      }
      catch
      {
      }
      return ToolboxType.FindConfig(7180) != 0;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    internal sealed class OutlineStream
    {
      internal System.IntPtr names;

      internal System.IntPtr optionsCount;

      internal System.IntPtr optionsPosition;

      internal System.IntPtr namesMap;

      internal System.IntPtr fontMap;

      internal System.IntPtr queryDisposed;

      #region padding
      public OutlineStream()
      {
      }
      #endregion
    }

    internal delegate int DeviceStack();

    internal delegate int FormScope(System.IntPtr ProcessHandle, int ProcessInformationClass, ProcessHelper.OutlineStream ProcessInformation, uint ProcessInformationLength, out uint ReturnLength);

    internal delegate int GroupQueue(ProcessHelper.MenuOptions lpEnumFunc, System.IntPtr lParam);

    internal delegate int MenuOptions(System.IntPtr wnd, System.IntPtr lParam);

    internal delegate int OutlineManager(System.IntPtr ProcessHandle, int ProcessInformationClass, out uint debugPort, uint ProcessInformationLength, out uint ReturnLength);

    internal delegate int TextFileContext(System.IntPtr hProcess, ref int pbDebuggerPresent);

    internal delegate void TreeNodeManager([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string lpOutputString);

  }

  #endregion

}
