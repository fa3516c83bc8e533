/*
 * Minimal generic queue contract with enqueue, dequeue and count operations.
 */
namespace Syravia.terrain.util {

	public interface IQueue<T> {
		void Enqueue(T data);
		T Dequeue();
		int count();
	}

}
