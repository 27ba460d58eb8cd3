// Stand-in for Microsoft SQL Server: a TDS server on 127.0.0.1:1433 that runs each batch with alasql and prints it.
const net = require('net');
const alasql = require('alasql');
const done = status => 'FD0' + status + '00'.repeat(11);

function answer(type, body) {
    if (type === 0x12) return '00000B00060100110001FF0B000000000002';
    if (type === 0x10) return 'AD0A0001740000040000000000' + done(0);
    const sql = body.subarray(body.readUInt32LE(0)).toString('utf16le');
    console.log(sql);
    try {
        alasql(sql);
        return done(0);
    } catch (e) {
        const message = Buffer.from(e.message, 'utf16le');
        const error = Buffer.alloc(17 + message.length);
        error[0] = 0xaa;
        error.writeUInt16LE(error.length - 3, 1);
        error[8] = 16;
        error.writeUInt16LE(message.length / 2, 9);
        message.copy(error, 11);
        return error.toString('hex') + done(2);
    }
}

net.createServer(socket => {
    let data = Buffer.alloc(0), parts = [];
    socket.on('data', chunk => {
        data = Buffer.concat([data, chunk]);
        while (data.length >= 8 && data.length >= data.readUInt16BE(2)) {
            const length = data.readUInt16BE(2);
            parts.push(data.subarray(8, length));
            if (data[1] & 1) {
                const body = Buffer.from(answer(data[0], Buffer.concat(parts)), 'hex');
                const header = Buffer.from([4, 1, 0, 0, 0, 0, 1, 0]);
                header.writeUInt16BE(body.length + 8, 2);
                socket.write(Buffer.concat([header, body]));
                parts = [];
            }
            data = data.subarray(length);
        }
    });
}).listen(1433, '127.0.0.1');
