namespace kiCommonType
{
    /// <summary>
    /// Страница свойств объекта T
    /// </summary>
    public interface IALLPropPage<T>
    {
        T CurZUDObject { get; }

        void RefreshPage(T item, object tag);
    }
}
