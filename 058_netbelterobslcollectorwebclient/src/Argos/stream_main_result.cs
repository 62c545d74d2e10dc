using System.Xml.Serialization;

namespace net.beltero.bsl.collector.webclient.Argos
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://table.db.webservice.qms.beltero.net/xsd")]
  public class stream_main_result
  {

    private int? bitrateField;

    private bool bitrateFieldSpecified;

    private int? bufferTimeField;

    private bool bufferTimeFieldSpecified;

    private int? buffered_timeField;

    private bool buffered_timeFieldSpecified;

    private int? bytesLoadedField;

    private bool bytesLoadedFieldSpecified;

    private int? bytesTotalField;

    private bool bytesTotalFieldSpecified;

    private int? connect_countField;

    private bool connect_countFieldSpecified;

    private int? connect_timeField;

    private bool connect_timeFieldSpecified;

    private int? dns_countField;

    private bool dns_countFieldSpecified;

    private int? dns_timeField;

    private bool dns_timeFieldSpecified;

    private long? doneTimeField;

    private bool doneTimeFieldSpecified;

    private int? downloaded_timeField;

    private bool downloaded_timeFieldSpecified;

    private int? framerateField;

    private bool framerateFieldSpecified;

    private int? frustration_timeField;

    private bool frustration_timeFieldSpecified;

    private int? idleTimeoutField;

    private bool idleTimeoutFieldSpecified;

    private long? mainSeqField;

    private bool mainSeqFieldSpecified;

    private int? packet_buffered_timeField;

    private bool packet_buffered_timeFieldSpecified;

    private int? packet_loss_countField;

    private bool packet_loss_countFieldSpecified;

    private int? packet_rebuffered_countField;

    private bool packet_rebuffered_countFieldSpecified;

    private int? packet_rebuffered_timeField;

    private bool packet_rebuffered_timeFieldSpecified;

    private int? packet_received_countField;

    private bool packet_received_countFieldSpecified;

    private int? packet_total_countField;

    private bool packet_total_countFieldSpecified;

    private int? pause_countField;

    private bool pause_countFieldSpecified;

    private int? paused_timeField;

    private bool paused_timeFieldSpecified;

    private long? playEndTimeField;

    private bool playEndTimeFieldSpecified;

    private long? playStartTimeField;

    private bool playStartTimeFieldSpecified;

    private int? playback_timeField;

    private bool playback_timeFieldSpecified;

    private int? playheadTimeField;

    private bool playheadTimeFieldSpecified;

    private int? processing_timeField;

    private bool processing_timeFieldSpecified;

    private int? rebuffered_countField;

    private bool rebuffered_countFieldSpecified;

    private int? rebuffered_timeField;

    private bool rebuffered_timeFieldSpecified;

    private string requestUrlField;

    private long? startTimeField;

    private bool startTimeFieldSpecified;

    private string tracert_textField;

    private int? video_file_countField;

    private bool video_file_countFieldSpecified;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? bitrate
    {
      get
      {
        return this.bitrateField;
      }
      set
      {
        this.bitrateField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bitrateSpecified
    {
      get
      {
        return this.bitrateFieldSpecified;
      }
      set
      {
        this.bitrateFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? bufferTime
    {
      get
      {
        return this.bufferTimeField;
      }
      set
      {
        this.bufferTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bufferTimeSpecified
    {
      get
      {
        return this.bufferTimeFieldSpecified;
      }
      set
      {
        this.bufferTimeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? buffered_time
    {
      get
      {
        return this.buffered_timeField;
      }
      set
      {
        this.buffered_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool buffered_timeSpecified
    {
      get
      {
        return this.buffered_timeFieldSpecified;
      }
      set
      {
        this.buffered_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? bytesLoaded
    {
      get
      {
        return this.bytesLoadedField;
      }
      set
      {
        this.bytesLoadedField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bytesLoadedSpecified
    {
      get
      {
        return this.bytesLoadedFieldSpecified;
      }
      set
      {
        this.bytesLoadedFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? bytesTotal
    {
      get
      {
        return this.bytesTotalField;
      }
      set
      {
        this.bytesTotalField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bytesTotalSpecified
    {
      get
      {
        return this.bytesTotalFieldSpecified;
      }
      set
      {
        this.bytesTotalFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? connect_count
    {
      get
      {
        return this.connect_countField;
      }
      set
      {
        this.connect_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connect_countSpecified
    {
      get
      {
        return this.connect_countFieldSpecified;
      }
      set
      {
        this.connect_countFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? connect_time
    {
      get
      {
        return this.connect_timeField;
      }
      set
      {
        this.connect_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connect_timeSpecified
    {
      get
      {
        return this.connect_timeFieldSpecified;
      }
      set
      {
        this.connect_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? dns_count
    {
      get
      {
        return this.dns_countField;
      }
      set
      {
        this.dns_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dns_countSpecified
    {
      get
      {
        return this.dns_countFieldSpecified;
      }
      set
      {
        this.dns_countFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? dns_time
    {
      get
      {
        return this.dns_timeField;
      }
      set
      {
        this.dns_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dns_timeSpecified
    {
      get
      {
        return this.dns_timeFieldSpecified;
      }
      set
      {
        this.dns_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public long? doneTime
    {
      get
      {
        return this.doneTimeField;
      }
      set
      {
        this.doneTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool doneTimeSpecified
    {
      get
      {
        return this.doneTimeFieldSpecified;
      }
      set
      {
        this.doneTimeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? downloaded_time
    {
      get
      {
        return this.downloaded_timeField;
      }
      set
      {
        this.downloaded_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool downloaded_timeSpecified
    {
      get
      {
        return this.downloaded_timeFieldSpecified;
      }
      set
      {
        this.downloaded_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? framerate
    {
      get
      {
        return this.framerateField;
      }
      set
      {
        this.framerateField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool framerateSpecified
    {
      get
      {
        return this.framerateFieldSpecified;
      }
      set
      {
        this.framerateFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? frustration_time
    {
      get
      {
        return this.frustration_timeField;
      }
      set
      {
        this.frustration_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool frustration_timeSpecified
    {
      get
      {
        return this.frustration_timeFieldSpecified;
      }
      set
      {
        this.frustration_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? idleTimeout
    {
      get
      {
        return this.idleTimeoutField;
      }
      set
      {
        this.idleTimeoutField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool idleTimeoutSpecified
    {
      get
      {
        return this.idleTimeoutFieldSpecified;
      }
      set
      {
        this.idleTimeoutFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public long? mainSeq
    {
      get
      {
        return this.mainSeqField;
      }
      set
      {
        this.mainSeqField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool mainSeqSpecified
    {
      get
      {
        return this.mainSeqFieldSpecified;
      }
      set
      {
        this.mainSeqFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? packet_buffered_time
    {
      get
      {
        return this.packet_buffered_timeField;
      }
      set
      {
        this.packet_buffered_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool packet_buffered_timeSpecified
    {
      get
      {
        return this.packet_buffered_timeFieldSpecified;
      }
      set
      {
        this.packet_buffered_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? packet_loss_count
    {
      get
      {
        return this.packet_loss_countField;
      }
      set
      {
        this.packet_loss_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool packet_loss_countSpecified
    {
      get
      {
        return this.packet_loss_countFieldSpecified;
      }
      set
      {
        this.packet_loss_countFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? packet_rebuffered_count
    {
      get
      {
        return this.packet_rebuffered_countField;
      }
      set
      {
        this.packet_rebuffered_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool packet_rebuffered_countSpecified
    {
      get
      {
        return this.packet_rebuffered_countFieldSpecified;
      }
      set
      {
        this.packet_rebuffered_countFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? packet_rebuffered_time
    {
      get
      {
        return this.packet_rebuffered_timeField;
      }
      set
      {
        this.packet_rebuffered_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool packet_rebuffered_timeSpecified
    {
      get
      {
        return this.packet_rebuffered_timeFieldSpecified;
      }
      set
      {
        this.packet_rebuffered_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? packet_received_count
    {
      get
      {
        return this.packet_received_countField;
      }
      set
      {
        this.packet_received_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool packet_received_countSpecified
    {
      get
      {
        return this.packet_received_countFieldSpecified;
      }
      set
      {
        this.packet_received_countFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? packet_total_count
    {
      get
      {
        return this.packet_total_countField;
      }
      set
      {
        this.packet_total_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool packet_total_countSpecified
    {
      get
      {
        return this.packet_total_countFieldSpecified;
      }
      set
      {
        this.packet_total_countFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? pause_count
    {
      get
      {
        return this.pause_countField;
      }
      set
      {
        this.pause_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool pause_countSpecified
    {
      get
      {
        return this.pause_countFieldSpecified;
      }
      set
      {
        this.pause_countFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? paused_time
    {
      get
      {
        return this.paused_timeField;
      }
      set
      {
        this.paused_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool paused_timeSpecified
    {
      get
      {
        return this.paused_timeFieldSpecified;
      }
      set
      {
        this.paused_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public long? playEndTime
    {
      get
      {
        return this.playEndTimeField;
      }
      set
      {
        this.playEndTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool playEndTimeSpecified
    {
      get
      {
        return this.playEndTimeFieldSpecified;
      }
      set
      {
        this.playEndTimeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public long? playStartTime
    {
      get
      {
        return this.playStartTimeField;
      }
      set
      {
        this.playStartTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool playStartTimeSpecified
    {
      get
      {
        return this.playStartTimeFieldSpecified;
      }
      set
      {
        this.playStartTimeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? playback_time
    {
      get
      {
        return this.playback_timeField;
      }
      set
      {
        this.playback_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool playback_timeSpecified
    {
      get
      {
        return this.playback_timeFieldSpecified;
      }
      set
      {
        this.playback_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? playheadTime
    {
      get
      {
        return this.playheadTimeField;
      }
      set
      {
        this.playheadTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool playheadTimeSpecified
    {
      get
      {
        return this.playheadTimeFieldSpecified;
      }
      set
      {
        this.playheadTimeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? processing_time
    {
      get
      {
        return this.processing_timeField;
      }
      set
      {
        this.processing_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool processing_timeSpecified
    {
      get
      {
        return this.processing_timeFieldSpecified;
      }
      set
      {
        this.processing_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? rebuffered_count
    {
      get
      {
        return this.rebuffered_countField;
      }
      set
      {
        this.rebuffered_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rebuffered_countSpecified
    {
      get
      {
        return this.rebuffered_countFieldSpecified;
      }
      set
      {
        this.rebuffered_countFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? rebuffered_time
    {
      get
      {
        return this.rebuffered_timeField;
      }
      set
      {
        this.rebuffered_timeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rebuffered_timeSpecified
    {
      get
      {
        return this.rebuffered_timeFieldSpecified;
      }
      set
      {
        this.rebuffered_timeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string requestUrl
    {
      get
      {
        return this.requestUrlField;
      }
      set
      {
        this.requestUrlField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public long? startTime
    {
      get
      {
        return this.startTimeField;
      }
      set
      {
        this.startTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool startTimeSpecified
    {
      get
      {
        return this.startTimeFieldSpecified;
      }
      set
      {
        this.startTimeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string tracert_text
    {
      get
      {
        return this.tracert_textField;
      }
      set
      {
        this.tracert_textField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? video_file_count
    {
      get
      {
        return this.video_file_countField;
      }
      set
      {
        this.video_file_countField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool video_file_countSpecified
    {
      get
      {
        return this.video_file_countFieldSpecified;
      }
      set
      {
        this.video_file_countFieldSpecified = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://table.db.webservice.qms.beltero.net/xsd")]
  public class stream_meta_data
  {

    private double? bitrateField;

    private bool bitrateFieldSpecified;

    private int contentIdxField;

    private bool contentIdxFieldSpecified;

    private long? downloadDoneTimeField;

    private bool downloadDoneTimeFieldSpecified;

    private long? downloadStartTimeField;

    private bool downloadStartTimeFieldSpecified;

    private bool? downloadSuccessField;

    private bool downloadSuccessFieldSpecified;

    private string fileHeaderField;

    private string fileTypeField;

    private int? file_sizeField;

    private bool file_sizeFieldSpecified;

    private double? framerateField;

    private bool framerateFieldSpecified;

    private int? heightField;

    private bool heightFieldSpecified;

    private long? mainSeqField;

    private bool mainSeqFieldSpecified;

    private string mime_typeField;

    private double? playDurationField;

    private bool playDurationFieldSpecified;

    private string urlField;

    private string videocodecField;

    private int? widthField;

    private bool widthFieldSpecified;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public double? bitrate
    {
      get
      {
        return this.bitrateField;
      }
      set
      {
        this.bitrateField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bitrateSpecified
    {
      get
      {
        return this.bitrateFieldSpecified;
      }
      set
      {
        this.bitrateFieldSpecified = value;
      }
    }

    public int contentIdx
    {
      get
      {
        return this.contentIdxField;
      }
      set
      {
        this.contentIdxField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool contentIdxSpecified
    {
      get
      {
        return this.contentIdxFieldSpecified;
      }
      set
      {
        this.contentIdxFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public long? downloadDoneTime
    {
      get
      {
        return this.downloadDoneTimeField;
      }
      set
      {
        this.downloadDoneTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool downloadDoneTimeSpecified
    {
      get
      {
        return this.downloadDoneTimeFieldSpecified;
      }
      set
      {
        this.downloadDoneTimeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public long? downloadStartTime
    {
      get
      {
        return this.downloadStartTimeField;
      }
      set
      {
        this.downloadStartTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool downloadStartTimeSpecified
    {
      get
      {
        return this.downloadStartTimeFieldSpecified;
      }
      set
      {
        this.downloadStartTimeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public bool? downloadSuccess
    {
      get
      {
        return this.downloadSuccessField;
      }
      set
      {
        this.downloadSuccessField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool downloadSuccessSpecified
    {
      get
      {
        return this.downloadSuccessFieldSpecified;
      }
      set
      {
        this.downloadSuccessFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string fileHeader
    {
      get
      {
        return this.fileHeaderField;
      }
      set
      {
        this.fileHeaderField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string fileType
    {
      get
      {
        return this.fileTypeField;
      }
      set
      {
        this.fileTypeField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? file_size
    {
      get
      {
        return this.file_sizeField;
      }
      set
      {
        this.file_sizeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool file_sizeSpecified
    {
      get
      {
        return this.file_sizeFieldSpecified;
      }
      set
      {
        this.file_sizeFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public double? framerate
    {
      get
      {
        return this.framerateField;
      }
      set
      {
        this.framerateField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool framerateSpecified
    {
      get
      {
        return this.framerateFieldSpecified;
      }
      set
      {
        this.framerateFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? height
    {
      get
      {
        return this.heightField;
      }
      set
      {
        this.heightField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool heightSpecified
    {
      get
      {
        return this.heightFieldSpecified;
      }
      set
      {
        this.heightFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public long? mainSeq
    {
      get
      {
        return this.mainSeqField;
      }
      set
      {
        this.mainSeqField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool mainSeqSpecified
    {
      get
      {
        return this.mainSeqFieldSpecified;
      }
      set
      {
        this.mainSeqFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string mime_type
    {
      get
      {
        return this.mime_typeField;
      }
      set
      {
        this.mime_typeField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public double? playDuration
    {
      get
      {
        return this.playDurationField;
      }
      set
      {
        this.playDurationField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool playDurationSpecified
    {
      get
      {
        return this.playDurationFieldSpecified;
      }
      set
      {
        this.playDurationFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string url
    {
      get
      {
        return this.urlField;
      }
      set
      {
        this.urlField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string videocodec
    {
      get
      {
        return this.videocodecField;
      }
      set
      {
        this.videocodecField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public int? width
    {
      get
      {
        return this.widthField;
      }
      set
      {
        this.widthField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool widthSpecified
    {
      get
      {
        return this.widthFieldSpecified;
      }
      set
      {
        this.widthFieldSpecified = value;
      }
    }
  }
}
