namespace DSP
{
    /// <summary>
    /// Класс, содержащий настройки для расчета физических характеристик
    /// </summary>
    public class DataComputingConfig
    {
        /// <summary>
        /// Конструктор класса
        /// </summary>
        public DataComputingConfig()
        {
            // The default threshold is 25000; callers that need another noise level set the
            // property after construction.
            RangeOfNoise = 25000;
        }

        /// <summary>
        /// Порог, при котором сущесвтует вероятность превышения сигналом шума. Нижняя и верхняя граница.
        /// </summary>
        public float RangeOfNoise { get; set; }
    }
}
