/*
 * Keeps a list of snapshots, newest at index 0, for a list box refreshed through the
 * RefreshListBox callback. A snapshot is staged with setState and enters the list only on the next
 * saveState, which clears the staged one. Entries named Current act as a replaceable live snapshot
 * rather than a saved step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace net.beltero.pc.scenarioeditorUtils
{ 
    public class History
    {
        List<HistoryItem> history = new List<HistoryItem>();
        int index = -1;
  
        public delegate void RefreshListBox(bool initSelectedIndex, int index);
        RefreshListBox refreshListBox;
        HistoryItem currentState = null;
        public History(RefreshListBox refreshListBox)
        {
            this.refreshListBox = refreshListBox;

        }

        public bool isNullState()
        {
            if (currentState == null)
                return true;

                return false;
        }

        public bool ExistCurrentState()
        {
            return history.Exists(x => x.name == HistoryType.Current.ToString());

        }

        public void setState(HistoryType name, int stepIndex, int functionIndex,int itemIndex, object obj)
        {
            
            if(obj == null)
            {
                currentState = null;
                return;
            }

            currentState = new HistoryItem(name.ToString(),stepIndex,functionIndex,itemIndex,obj);

        }

        /// <summary>
        /// With currentIndex &gt;= 0 and a non-Current snapshot, entries 0 to currentIndex go
        /// first; e.g. 5 entries with currentIndex 2 leave 2, and the new snapshot makes 3. A
        /// leading Current entry is replaced. Trimming to 20 happens only for non-Current
        /// snapshots, so a Current one can bring the count to 21.
        /// </summary>
        public void saveState(int currentIndex = -1)
        {
            if (currentState == null)
                return;

            if (currentIndex >= 0)
            {
                if (currentState.name != HistoryType.Current.ToString())
                    history.RemoveRange(0, currentIndex + 1);
            }


            if (history.Count > 0)
            {
                // When the newest entry is a Current snapshot, it is dropped so the new state
                // replaces it.
                if (history[0].name == HistoryType.Current.ToString())
                {
                    history.RemoveAt(0);
                }
                
            }
    
            currentState.time = DateTime.Now.ToString("HH:mm:ss");
            history.Insert(0, currentState);



            if (history.Count > 20)
            {
                if (currentState.name != HistoryType.Current.ToString())
                {
                    history.RemoveAt(20);
                }
            }

            if (refreshListBox != null)
                refreshListBox(currentState.name == HistoryType.Current.ToString(), currentIndex);


            currentState = null;
        }


        public HistoryItem[] getHisetoryList()
        {
            return history.ToArray();
        }      

        public int getCurrentIndex()
        {
            // Returns 0, the position of the newest entry, whatever the list holds.
            return 0;
        }


        public HistoryItem loadStateAt(int index)
        {
            // An index outside the list throws ArgumentOutOfRangeException.
            return history[index];
        }


        public void Clear()
        {
            history.Clear();
        }


    }
    
    public class HistoryItem
    {
        public string name { get; set; }
        public int stepIndex;
        public int functionIndex;
        public int itemIndex;
        public object obj;

        public string time { get;set; }

        public string displayName
        {
            get
            {
                // Before saveState stamps the time, it is null and the brackets are empty.
                return string.Format("[{0}]{1}",time,name);
            }
        }

        public HistoryItem(string name, int stepIndex, int functionIndex,int itemIndex, object obj)
        {
            this.name = name;
            this.stepIndex = stepIndex;
            this.functionIndex = functionIndex;
            this.itemIndex = itemIndex;
            this.obj = obj;
        }
        

    }
}
