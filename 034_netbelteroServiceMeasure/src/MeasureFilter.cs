namespace net.beltero.ServiceMeasure
{
   /// <summary>
   /// Settings for one measurement: cycle, browser, network and cache flags.
   /// </summary>
   class MeasureFilter
   {
      public int MeasureCycle { get; set; }
      /// <summary>
      /// 사용 중인 브라우저
      /// </summary>
      public string BrowserType { get; set; }

      public string NetworkInfo { get; set; }

      /// <summary>
      /// 캐쉬가 켜져 있는지 여부
      /// </summary>
      public bool bCache = false;

      /// <summary>
      /// 캐쉬를 사용한 측정 여부
      /// </summary>
      public bool bCacheUse = false;
   }
}
