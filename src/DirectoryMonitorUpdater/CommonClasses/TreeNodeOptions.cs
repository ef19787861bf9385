using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace DirectoryMonitor
{
  internal sealed class TreeNodeOptions : System.Collections.CollectionBase
  {
    public void FindConfig(PageLayout names)
    {
      int index = List.Add(names);
    }

    public void FindConfig(string names)
    {
      FindConfig(new PageLayout(names));
    }

    public void FindConfig(string names, string optionsCount)
    {
      FindConfig(new PageLayout(names, optionsCount));
    }

    public void FindConfig(string names, NodeEditor.AssistantLoader optionsCount)
    {
      FindConfig(new PageLayout(names, optionsCount));
    }

    public void FindConfig(string names, string optionsCount, NodeEditor.AssistantLoader optionsPosition)
    {
      FindConfig(new PageLayout(names, optionsCount, optionsPosition));
    }

    [System.Runtime.CompilerServices.IndexerName("FindConfig")]
    public PageLayout this[int names]
    {
      get
      {
        return AssistantResolver.FindConfig(List[names]);
      }
    }

    internal TreeNodeOptions.SolutionTree FindConfig()
    {
      return new TreeNodeOptions.SolutionTree(this);
    }

    internal sealed class SolutionTree : System.IDisposable
    {
      private System.IntPtr buffer;

      private int count;



      public SolutionTree(TreeNodeOptions options)
      {

        count = options.Count;
        if (count == 0)
        {
          this.buffer = System.IntPtr.Zero;
          return;
        }
        int structSize = Marshal.SizeOf(typeof(NodeEditor.DatabaseList.ActivatorDictionary));
        this.buffer = Marshal.AllocHGlobal(count * structSize);
        int address = PcitureEditor.FindConfig(this.buffer);
        IEnumerator enumerator = options.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            PageLayout pageLayout = AssistantResolver.FindConfig(enumerator.Current);
            NodeEditor.DatabaseList.ActivatorDictionary activatorDictionary = pageLayout.FindConfig();
            Marshal.StructureToPtr(activatorDictionary, NodeTree.FindConfig(address), ToolboxType.FindConfig(6668) != 0);
            address += structSize;
          }
          return;
        }
        finally
        {
          IDisposable disposable = GroupSet.FindConfig(enumerator);
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }

      }

      ~SolutionTree()
      {
        Dispose();
      }


      public IntPtr FindConfig
      {
        get
        {
          return buffer;
        }
      }

      public void Dispose()
      {
        try
        {
          if (PaneList.FindConfig(buffer, System.IntPtr.Zero))
          {
            Type type = typeof(NodeEditor.DatabaseList.ActivatorDictionary);
            int structSize = Marshal.SizeOf(type);
            int address = PcitureEditor.FindConfig(buffer);
            for (int i = ToolboxType.FindConfig(6656); i < count; i += ToolboxType.FindConfig(6660))
            {
              Marshal.DestroyStructure(NodeTree.FindConfig(address), type);
              address += structSize;
            }
            Marshal.FreeHGlobal(buffer);
            buffer = System.IntPtr.Zero;
            count = ToolboxType.FindConfig(6664);
          }
        }
        catch (OverflowException)
        {
        }
      }

    }
  }
}
