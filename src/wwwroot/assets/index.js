// Page script that BlazorApp imports: it shows each element's view state in <main>, one block an
// element, and sends a changed string value back to the element.
let reference;
let state = {};

function show() {
    document.querySelector('main').replaceChildren(...Object.entries(state).map(([id, viewState]) => {
        const block = document.createElement('div');
        for (const [name, value] of Object.entries(viewState)) {
            const label = document.createElement('label');
            label.append(name + ': ');
            if (typeof value === 'string') {
                const input = document.createElement('input');
                input.defaultValue = value;
                input.onchange = () => reference.invokeMethodAsync(
                    'ComponentEvent', { id: Number(id), name: name, value: input.value || null }, null);
                label.append(input);
            } else {
                label.append(String(value));
            }
            block.append(label);
        }
        return block;
    }));
}

window.app = {
    init(dotNetReference) {
        reference = dotNetReference;
        reference.invokeMethodAsync('AppStateRequest').then(result => {
            state = result.payload;
            show();
        });
    },
    update(stateUpdate) {
        Object.assign(state, stateUpdate);
        show();
    },
    sendCommand(command) {
        if (command.name === 'NavigationModuleOpenUrlCommand') {
            window.open(command.url, command.target === 'NewTab' ? '_blank' : '_self');
        }
    },
};
