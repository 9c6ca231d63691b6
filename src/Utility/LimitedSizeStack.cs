using System.Collections.Generic;

namespace CreatorSuiteAPI.Utility
{
    /// <summary>
    /// A stack that keeps at most capacity items; a push past it drops the oldest.
    /// </summary>
    public class LimitedSizeStack<T>
    {
        private readonly LinkedList<T> _items = new LinkedList<T>();
        private readonly int _capacity;

        public LimitedSizeStack(int capacity)
        {
            _capacity = capacity;
        }

        public int Count => _items.Count;

        public void Push(T item)
        {
            _items.AddLast(item);
            if (_items.Count > _capacity)
                _items.RemoveFirst();
        }

        public T Pop()
        {
            var item = _items.Last.Value;
            _items.RemoveLast();
            return item;
        }

        public void Clear()
        {
            _items.Clear();
        }
    }
}
